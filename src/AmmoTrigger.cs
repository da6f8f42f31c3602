/*
 * Sends DeadAmmo to any collider entering this trigger, which resets a shot that reaches it.
 */
using UnityEngine;

public class AmmoTrigger: MonoBehaviour {

	public virtual void OnTriggerEnter (Collider @object) {
		@object.SendMessageUpwards("DeadAmmo", SendMessageOptions.DontRequireReceiver);
	}
}
