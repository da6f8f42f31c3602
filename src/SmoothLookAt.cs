/*
 * Each frame after other updates, turns this object toward target, either easing the rotation by
 * Time.deltaTime * damping or snapping straight to it.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {
	public Transform target;
	public float damping = 6;
	public bool smooth = true;
	public virtual void LateUpdate() {
		if (target)
			if (smooth) {
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			} else
				transform.LookAt(target);
	}
	
	public virtual void Start() {
		// Freezing rigidbody rotation stops physics from overriding the rotation set here.
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
