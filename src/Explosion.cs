/*
 * Plays a staged explosion at the position passed to Location, whose w value picks variant 1 or 2
 * and whose call starts the sequence. Each stage advances its own counter only when the level time
 * sampled into numbers[13] passes that stage's next-tick time, then pushes that time a fixed step
 * ahead. Stage one flips electricity textures while growing and fading sphere 0, and its frame
 * count starts stage two, which starts stage three; variant 2 chains two more spheres after that.
 * The last stage of either variant sets cues[7], which hides everything, restores scales and
 * alphas, zeroes the counters and clears cues[0].
 */
using System;
using UnityEngine;

[Serializable]
public class Explosion : MonoBehaviour
{
    public float[] numbers;
	/// <summary>
	/// 0 = sequenceState
	/// 1 = timer
	/// 2 = timer2 
	/// 3 = timer3
	/// 4 = timer4
	/// 5 = timer5
	/// 6 = frames
	/// 7 = frameNumber1
	/// 8 = frameNumber2
	/// 9 = frameNumber3
	/// 10 = frameNumber4
	/// 11 = moveToPos
	/// 12 = tt2
	/// 13 = tt1
	/// </summary>

	public bool[] cues;
	/// <summary>
	/// 0 = SphereState
	/// 1 = SphereStop
	/// 2 = CreateShockWave
	/// 3 = SmokeBlast2
	/// 4 = SmokeBlast3
	/// 5 = SmokeBlast4
	/// 6 = SmokeBlast5
	/// 7 = SmokeBlast6
	/// </summary>
	public Transform[] transforms;
	/// <summary>
	/// Indexes 0 to 4 are used directly by the stages and the reset, so at least five spheres are
	/// needed; the reset loop hides every entry.
	/// </summary>
	public GameObject[] explosionSphere;
	public GameObject electricity;
	/// <summary>
	/// Frames of the electricity flip-book, indexed by numbers[6]; the length decides how many
	/// ticks stage one runs.
	/// </summary>
	public Texture[] electricTextures;
	
	public Vector3 targetPos;
	
	/// <summary>
	/// The caller passes the position in x, y and z and the variant in w; the stages handle only 1
	/// and 2. The counters must already be zero, which the reset at the end of a run ensures.
	/// </summary>
	public virtual void Location(Vector4 pos)
	{
		targetPos = new Vector3(pos.x, pos.y, pos.z);
			
		numbers[0] = pos.w;
		
		cues[0] =true;
		
	}

	public virtual void Update()
	{
		numbers[13]  = Time.timeSinceLevelLoad;
		
		if (cues[0]==true)
		{
			
			// While cues[11] stays false, the object is pinned to targetPos on every frame of the
			// run, not only on the first.
			if (cues[11]==false)
			{
				transform.position =targetPos;
				cues[2]=true;
			}		
			
			// With 12 textures the stage runs while the frame count is 10 or less; a tick on a
			// frame where the count is 10 lifts it to 11, which still indexes a valid texture at
			// the end of this block.
			if (numbers[6]<=electricTextures.Length-2 )
			{
			    explosionSphere[0].renderer.enabled=true;
				electricity.renderer.enabled=true;


                if(numbers[0]==2)
                    transforms[2].gameObject.renderer.enabled =true;

                // At most one tick happens per frame, because the next tick time becomes now plus
                // 0.015 s; a slow frame rate stretches the stage instead of skipping ticks.
                if (numbers[13]>= numbers[1])
				{
					numbers[6]=numbers[6]+1;
				
					if (numbers[0] ==1)
					{
						explosionSphere[0].transform.localScale = explosionSphere[0].transform.localScale + new Vector3(10,10,10);
						// Each tick takes 0.07 off the alpha, so a sphere starting at alpha 1 is
						// fully transparent after 15 ticks.
						float alpha = explosionSphere[0].gameObject.renderer.material.color.a - 0.07f;
				
						Color c = explosionSphere[0].gameObject.renderer.material.color;
						c.a = alpha;
						explosionSphere[0].gameObject.renderer.material.color = c;
						
						
						numbers[1]= numbers[13] + 0.015f;
					}
					
					if (numbers[0] ==2)
					{						
						explosionSphere[0].transform.localScale = explosionSphere[0].transform.localScale + new Vector3(14,14,14);
						transforms[2].localScale = transforms[2].localScale + new Vector3(1,100,0.5f);


                        float alpha = explosionSphere[0].gameObject.renderer.material.color.a - 0.07f;

						Color c = explosionSphere[0].gameObject.renderer.material.color;
						c.a = alpha;
						explosionSphere[0].gameObject.renderer.material.color = c;
						
						
						numbers[1]= numbers[13] + 0.015f;
					
					}
					
							
				}	

				// From the second tick both emitters run, until the end of this stage stops
				// emitter 4 and stage three stops both.
				if (numbers[6]>=2)
				{
					transforms[3].gameObject.particleEmitter.emit=true;
					transforms[4].gameObject.particleEmitter.emit=true;
				}					
				
				// Stage two needs the count to reach 11, which happens only if electricTextures
				// holds at least 12 entries.
				if (numbers[6]>= 11)
				cues[3]=true;
		
				if (numbers[6]>=electricTextures.Length-2)
				{
				    explosionSphere[0].renderer.enabled=false;
				    electricity.renderer.enabled=false;
					transforms[4].gameObject.particleEmitter.emit=false;
					cues[2]=false;
				}	
				electricity.renderer.material.mainTexture =electricTextures[(int)numbers[6]];		
			}
			
			// Stage two runs alongside whatever is left of stage one and ticks every 0.01 s of
			// level time.
			if (cues[3]==true)
			{
				explosionSphere[1].renderer.enabled=true;
				
				if ( numbers[13] >= numbers[2])
				{
					numbers[7]=numbers[7]+1;
					
					if (numbers[0] ==1)
					{
						explosionSphere[1].transform.localScale = explosionSphere[1].transform.localScale + new Vector3(7,7,7);
				
						float alpha = explosionSphere[1].gameObject.renderer.material.color.a - 0.05f;
				
						Color c = explosionSphere[1].gameObject.renderer.material.color;
						c.a = alpha;
						explosionSphere[1].gameObject.renderer.material.color = c;
						
						numbers[2]= numbers[13] + 0.01f;
					}
					
					if (numbers[0] ==2)
					{
						explosionSphere[1].transform.localScale = explosionSphere[1].transform.localScale + new Vector3(9,9,9);
						transforms[2].localScale = transforms[2].localScale + new Vector3(3,3,50);
						
						float alpha2 = explosionSphere[1].gameObject.renderer.material.color.a - 0.03f;
				
						Color c2 =explosionSphere[1].gameObject.renderer.material.color;
						c2.a = alpha2;
						explosionSphere[1].gameObject.renderer.material.color = c2;
						
						
						
						float alpha = transforms[2].gameObject.renderer.material.color.a - 0.07f;
				
						Color c = transforms[2].gameObject.renderer.material.color;
						c.a = alpha;
						
						transforms[2].gameObject.renderer.material.color = c;
						
						numbers[2]= numbers[13] + 0.01f;
					}					
				}
				
				// Stage three starts at tick 12 while this stage carries on until tick 20, so the
				// two overlap for eight ticks.
				if (numbers[7]>=12)
				cues[4]=true;
				
				if (numbers[7]>=20)
				{
					transforms[2].gameObject.renderer.enabled=false;
					
					explosionSphere[1].renderer.enabled=false;
					cues[3]=false;
				}
			}
			
			if (cues[4]==true)
			{
				explosionSphere[2].renderer.enabled=true;
				
				// This is set on every frame while stage three runs and comes after stage one's
				// code, so the emitters stay off even while stage one still turns them on.
				transforms[3].gameObject.particleEmitter.emit=false;
				transforms[4].gameObject.particleEmitter.emit=false;
				

				if (numbers[13] >= numbers[3])
				{
					numbers[8]=numbers[8]+1;
					
					if (numbers[0] == 1)
					{


                        explosionSphere[2].transform.localScale = explosionSphere[2].transform.localScale + new Vector3(7, 7, 7);
                        float alpha = explosionSphere[2].gameObject.renderer.material.color.a - 0.03f;

                        Color c = explosionSphere[2].gameObject.renderer.material.color;
                        c.a = alpha;
                        explosionSphere[2].gameObject.renderer.material.color = c;



						
						numbers[3]= numbers[13] + 0.01f;
	
					}

					if (numbers[0] == 2)
					{
                        explosionSphere[2].transform.localScale = explosionSphere[2].transform.localScale + new Vector3(7, 7, 7);
						float alpha = explosionSphere[2].gameObject.renderer.material.color.a - 0.03f;

						Color c = explosionSphere[2].gameObject.renderer.material.color;
						c.a = alpha;
						explosionSphere[2].gameObject.renderer.material.color = c;							
							
						numbers[3]= numbers[13] + 0.01f;
					}

									
				}
				
				if (numbers[0]==2)
				{
					if (numbers[8]>=10)
					cues[5]=true;					
				}
				
				// At step 10 this stage hides; variant 2 starts the fourth sphere on the same step.
				if (numbers[8]>=10)
				{
			    					
					// Variant 1 ends the run here by setting cues[7], and it records a time one
					// second ahead in numbers[14].
					if (numbers[0]==1)
					{
						cues[7]=true;						
						numbers[14]= numbers[13]+1;
					}
					
					
					explosionSphere[2].renderer.enabled=false;
					cues[4]=false;
				}
			}
			
			// Variant 2 only: each tick grows sphere 3 by 5 per axis and takes 0.02 off its alpha,
			// for ten ticks.
			if (cues[5]==true)
			{
				explosionSphere[3].renderer.enabled=true;
				
				if (numbers[13] >= numbers[4])
				{
					numbers[9]=numbers[9]+1;		
						
					explosionSphere[3].transform.localScale = explosionSphere[3].transform.localScale + new Vector3(5,5,5);
					float alpha = explosionSphere[3].gameObject.renderer.material.color.a - 0.02f;
				
					Color c = explosionSphere[3].gameObject.renderer.material.color;
					c.a = alpha;
					explosionSphere[3].gameObject.renderer.material.color = c;						
							
					numbers[4]= numbers[13] + 0.01f;
				}
				
				if (numbers[9]>=10)
				cues[6]=true;
				
				if (numbers[9]>=10)
				{
					explosionSphere[3].renderer.enabled=false;
				
					cues[5]=false;
				}
			}
			
			if (cues[6]==true)
			{
				explosionSphere[4].renderer.enabled=true;
				
				if (numbers[13] >= numbers[5])
				{
					numbers[10]=numbers[10]+1;
					
					explosionSphere[4].transform.localScale = explosionSphere[4].transform.localScale + new Vector3(4,4,4);
					float alpha = explosionSphere[4].gameObject.renderer.material.color.a - 0.01f;
				
					Color c = explosionSphere[4].gameObject.renderer.material.color;
					c.a = alpha;
					explosionSphere[4].gameObject.renderer.material.color = c;						
							
					numbers[5]= numbers[13] + 0.01f;
				}
				
				// After ten ticks, variant 2 finishes the same way variant 1 does at the end of
				// stage three.
				if (numbers[10]>=10)
				{
					explosionSphere[4].renderer.enabled=false;				
				
				
					cues[7]=true;					
					numbers[14]= numbers[13]+1;
					
					cues[6]=false;
				}				
			}
		}
		
		
		
		// The reset runs in the same frame that the last stage sets cues[7]. It restores the fixed
		// starting scales and full alpha, so the next Location call replays the same look.
		if (cues[7] ==true)
		{
			int i = 0;
			
				
			for (i= 0; i <explosionSphere.Length; i++)
			{
				explosionSphere[i].renderer.enabled =false;
			}
		
		
			transforms[3].gameObject.particleEmitter.emit=false;
			transforms[4].gameObject.particleEmitter.emit=false;
			
			electricity.renderer.enabled = false;
			transforms[2].gameObject.renderer.enabled = false;
			
			explosionSphere[0].transform.localScale = new Vector3(19.41325f,19.41325f,19.41325f);
			explosionSphere[1].transform.localScale =new Vector3(14f,14f,14f);
			explosionSphere[2].transform.localScale =new Vector3(10.85f,10.85f,10.85f);
			explosionSphere[3].transform.localScale =new Vector3(8.5f,8.5f,8.5f);
			explosionSphere[4].transform.localScale =new Vector3(6f,6f,6f);
		
			float alpha = 1;
			
			Color c = explosionSphere[0].renderer.material.color;
				c.a = alpha;
				explosionSphere[0].renderer.material.color = c;
				
			float alpha1 = 1;
			
			Color c1 = explosionSphere[1].renderer.material.color;
				c1.a = alpha1;
				explosionSphere[1].renderer.material.color = c1;
				
			float alpha2 = 1;
			
			Color c2 = explosionSphere[2].renderer.material.color;
				c2.a = alpha2	;
				explosionSphere[2].renderer.material.color = c2;
				
			float alpha3 = 1;
			
			Color c3 = explosionSphere[3].renderer.material.color;
				c3.a = alpha3;
				explosionSphere[3].renderer.material.color = c3;	
				
			float alpha4 = 1;
			
			Color c4 = explosionSphere[4].renderer.material.color;
				c4.a = alpha4;
				explosionSphere[4].renderer.material.color = c4;
				
				
			float alpha5 = 1;
			
			Color c6 = transforms[2].gameObject.renderer.material.color;
				c6.a = alpha5;
				
				transforms[2].gameObject.renderer.material.color = c6;
				transforms[2].localScale = new Vector3(13,13,50);
                // Only the frame counters are zeroed. The next-tick times stay in the past, so in
                // the next run each stage ticks on its first frame.
                numbers[6] = 0;
				numbers[7] = 0;
				numbers[8] = 0;
				numbers[9] = 0;
				numbers[10] = 0;
			
			
			cues[0]=false;
			cues[7]=false;
		}
	
	}
}
