/*
 * Leaves the game-over screen when a touch begins on this object's collider or when cues[1] is
 * set. Both paths hide this button and several listed objects, play objects[5]'s sound, slow time
 * to 0.2 and set cues[0]. While cues[0] holds, each frame raises objects[1]'s alpha and lowers
 * objects[6]'s volume, and level sceneNumber loads once that alpha reaches 1.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOverButton : MonoBehaviour
{
	//0 = replay a
	//1 = black BB
	//2 = game over right letter (r)
	//3 = score 00
	//4 = replay
	//5 = home 
	//6 Background Music
	//7 Twittwe button
	//8 facebook button

	public float sceneNumber;
	public GameObject[] objects;
	public bool[] cues;
	
	public GameObject facebookbutton;
	public GameObject Twitterbutton;
	public GameObject uiroot;
	
	public virtual void Update()
	{
		
		int i =0;
		for (i = 0; i < Input.touchCount; i ++)
		{
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit = new RaycastHit();
				// The ray from the main camera through the touch point is tested only against this
				// object's collider, up to 9000 units.
				if (gameObject.collider.Raycast(ray, out hit, 9000))
				{
					print (" play70");
					print ("scene " +sceneNumber);
					renderer.enabled =false;
					collider.enabled = false;

                    objects[5].audio.Play();

                    Time.timeScale = 0.2f;
					cues[0] =true;
					
					objects[2].renderer.enabled = false;
					objects[3].renderer.enabled = false;
					objects[4].renderer.enabled = false;
					objects[4].collider.enabled = false;
					
					objects[7].renderer.enabled = false;
					objects[7].collider.enabled = false;
					
					objects[8].renderer.enabled = false;
					
				}
			}	
		}	
		
		
		if (cues[1])
			{
				print ("soldenia2");
				renderer.enabled =false;
				collider.enabled = false;

                objects[5].audio.Play();

                Time.timeScale = 0.2f;
				cues[0] =true;
				
				objects[2].renderer.enabled = false;
				objects[3].renderer.enabled = false;
				objects[4].renderer.enabled = false;
				objects[4].collider.enabled = false;
				
				objects[7].renderer.enabled = false;
				objects[7].collider.enabled = false;
				
				objects[8].renderer.enabled = false;
				
				
				// cues[1] is cleared after one pass, so each time it is set the exit starts once.
				cues[1] =false;
				
			}
		
			if (cues[0])
			{
				print ("QUIT");
				// The step is applied per frame and is not scaled by the slowed time: from alpha 0
				// the fade takes 200 frames.
				float alpha = objects[1].renderer.material.color.a + 0.005f;
			
				Color c = objects[1].renderer.material.color;
				c.a = alpha;
				objects[1].renderer.material.color = c;
				
				objects[6].audio.volume =objects[6].audio.volume - 0.01f;
				
				facebookbutton.SetActive(false);
				Twitterbutton.SetActive(false);				
								
				if (objects[1].renderer.material.color.a>=1)
				Application.LoadLevel((int)sceneNumber);
			}
		
	}
}
