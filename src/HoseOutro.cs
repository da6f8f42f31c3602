/*
 * Once GameOver sets over, each frame takes 0.025 off the alpha of every hose material; from full
 * alpha, hoses[1] reaches zero after about 40 frames and all hose renderers are hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class HoseOutro : MonoBehaviour
{
	public GameObject[] hoses;
	public bool over;
	
	public virtual void GameOver() 
	{
		over =true;
	}
	
	public virtual void Update()
	{
		
		if (over)
		{
			int i =0;
			
				
			for (i=0; i <hoses.Length; i++)
			{	
				float alpha = hoses[i].renderer.material.color.a - 0.025f;
				
				Color c = hoses[i].renderer.material.color;
				c.a = alpha;
				hoses[i].renderer.material.color = c;
			}
			
			// All hoses are hidden once the fade has taken hoses[1] to zero alpha.
			if (hoses[1].renderer.material.color.a <=0)
			{
				int i1 =0;
			
				
				for (i1=0; i1 <hoses.Length; i1++)
				{	
					
					hoses[i1].renderer.enabled = false;
				}
			}
			
		}
		
	}
}
