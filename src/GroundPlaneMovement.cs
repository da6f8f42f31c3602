/*
 * Moves the object upward by ever larger steps, one per 0.01 s of level time, catching up on
 * missed steps each frame.
 */
using System;
using UnityEngine; 

[Serializable]
public class GroundPlaneMovement : MonoBehaviour
{
	public float ypos;
	public float timer;
	
	public GroundPlaneMovement()
	{
		timer = 0.1f;
	}
	
	public virtual void Update()
	{
		while (Time.timeSinceLevelLoad>=timer)
		{
			ypos+=0.0008f;
			transform.Translate(0, ypos,0);
			timer = timer+0.01f;
		}

	}	
}
