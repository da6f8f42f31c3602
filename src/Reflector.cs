/*
 * When an Ammo-tagged object enters, turns it toward objects[3] and starts particles and sound.
 * Over about 20 frames, as alph rises 0.05 each frame, it then hides objects[2], shows objects[0],
 * enables objects[1]'s collider and disables its own.
 */
using UnityEngine;

[System.Serializable]
public class Reflector : MonoBehaviour {
	public GameObject[] objects;
	public bool vanish;
	public float alph;
	public virtual void OnTriggerEnter(Collider obj) {
		if (obj.gameObject.CompareTag("Ammo")) {
			obj.gameObject.transform.LookAt(objects[3].transform);
			particleEmitter.emit = true;
			objects[4].audio.Play();
			vanish = true;
		}
	}
	
	public virtual void Update() {
		if (vanish)
			alph = alph + 0.05f;
		if (!(alph < 1)) {
			particleEmitter.emit = false;
			collider.enabled = false;
			objects[2].renderer.enabled = false;
			objects[0].renderer.enabled = true;
			objects[1].collider.enabled = true;
			vanish = false;
			alph = 0;
		}
	}
}
