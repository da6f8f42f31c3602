/*
 * Its Start and Update hooks are empty, so this component does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class test1 : MonoBehaviour {
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
}
