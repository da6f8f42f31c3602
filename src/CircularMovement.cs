/*
 * Spins the object about its local z axis at direct degrees per second, between a Begin and a
 * Halt.
 */
using UnityEngine;

public class CircularMovement: MonoBehaviour {

	public bool spin;
	public float direct;

	public virtual void Begin () {
		spin = true;
	}
	public virtual void Halt () {
		spin = false;
	}
	public virtual void Update () {
		if (spin) {
			transform.Rotate(Vector3.forward * Time.smoothDeltaTime * direct);
		}
	}
}
