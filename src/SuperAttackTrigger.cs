/*
 * Sends the SuperAttack message up the hierarchy of any Enemy-tagged object that enters this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class SuperAttackTrigger : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider @object) {
		if (@object.gameObject.CompareTag("Enemy"))
			@object.gameObject.SendMessageUpwards("SuperAttack", SendMessageOptions.DontRequireReceiver);
	}
}
