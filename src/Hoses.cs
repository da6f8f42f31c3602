/*
 * Scrolls this object's texture to show a passing hose at random moments once the level time
 * reaches numbers[6]. Each pass moves the offset from 0.3 to 0.6 in steps paced by numbers[4],
 * then hides the object. After 100 s passes become more likely; after 200 s a faster texture loops
 * without stopping.
 */
using System;
using UnityEngine;

[Serializable]
public class Hoses : MonoBehaviour
{
	public float[] numbers;
	//0 = sampleRate
	//1 = sampleRandom
	//2 = timer
	//3 = moveV
	//4 = speed
	//5 = likeli 1-10
	//6 = sampleRate2
	//7 = timer2
	//8 = speedV
	
	public bool[] cues;
	//0 = state
	//1 = second
	//2 = sencond2
	//3 = cues
	
	public Texture fastTexture;
	
	public virtual void Start()
	{
		numbers[4] = 0.025f;
		numbers[5] = 8.5f;
		numbers[8] = 0.001f;
	}
		
	public virtual void Update()
	{
		

		numbers[7]  = Time.timeSinceLevelLoad;
		
		if (numbers[7]>=numbers[6] && cues[0]==false)
		{
			cues[0]=true;
		}
		
		if (cues[0])
		{
			if (numbers[7] >100 && cues[1]==false)
			{
				numbers[4] = 0.0001f;
				numbers[5] = 4;
				
				cues[1]=true;
			}
			
			if (numbers[7] >200 && cues[2]==false)
			{
				numbers[5]=0;
				numbers[4] = 0.1f;
				numbers[8] = 0.002f;
				
				gameObject.renderer.material.mainTexture = fastTexture;
				
				gameObject.renderer.enabled = true;
				cues[3]=true;
				cues[2]=true;
			}
			
			if (numbers[7]>numbers[0] && cues[3]==false && cues[2]==false)
			{
				// The integer Range excludes 10, giving 1 to 9. Against the starting threshold of
				// 8.5 only 9 passes, one chance in nine per frame; after 100 s the threshold of 4
				// lets five in nine through.
				numbers[1] = UnityEngine.Random.Range (1,10);
				
				if (numbers[1]>numbers[5])
				{
					cues[3]=true;
					gameObject.renderer.enabled = true;
			
					numbers[0]= numbers[7]+ 0.5f;
				}
			}
			
			if (cues[3] || cues[2])
			{
				if (numbers[7]>numbers[2] || cues[2])
				{
					numbers[3] = numbers[3] + numbers[8];
					gameObject.renderer.material.SetTextureOffset("_MainTex", new Vector2(0,numbers[3]));
			
					// The next step time grows from its old value, not from now, so after a late
					// frame steps follow on successive frames until they catch up.
					numbers[2]=numbers[2]+ numbers[4];
				}
			}
		

			if (numbers[3]>=0.6f )
			{
				gameObject.renderer.material.SetTextureOffset("_MainTex", new Vector2(0,0.3f));
				
				if (cues[2]==false)
				{
					gameObject.renderer.enabled = false;
					cues[3]=false;
				}
				
				if (cues[2])
				numbers[3] = 0.3f;
			}			
			
			
			if (cues[3]==false)
			numbers[3] = 0.3f;	
		}
	}
}
