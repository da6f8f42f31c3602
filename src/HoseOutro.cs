using System;
using UnityEngine;

[Serializable]
public class HoseOutro : MonoBehaviour
{
	public GameObject[] hoses;
	public bool over;
	
	/// <summary>
	/// Once called, every frame fades all hoses by 0.025 alpha.
	/// </summary>
	public virtual void GameOver() 
	{
		over =true;
	}
	
	public virtual void Update()
	{
		
		if (over)
		{
			int i =0;
			
			GameObject[] gameObject;
			gameObject = hoses;
				
			for (i=0; i <gameObject.Length; i++)
			{	
				float alpha = gameObject[i].renderer.material.color.a - 0.025f;
				
				Color c = gameObject[i].renderer.material.color;
				c.a = alpha;
				gameObject[i].renderer.material.color = c;
			}
			
			// All hoses are hidden once the fade has taken hoses[1] to zero alpha.
			if (hoses[1].renderer.material.color.a <=0)
			{
				int i1 =0;
			
				GameObject[] gameObjects;
				gameObjects = hoses;
				
				for (i1=0; i1 <gameObjects.Length; i1++)
				{	
					
					gameObjects[i1].renderer.enabled = false;
				}
			}
			
		}
		
	}
}
