/*
 * Pauses and resumes play from touches. A tap on this object's own collider shows the overlay in
 * objects, disables the gameplay colliders, pauses every source in noises and sets Time.timeScale
 * to 0; a tap on objects[2] undoes each of these steps. The scale in force at pause is kept in
 * timescale, and both changes are sent to uiroot and, through objects[7], upwards as a "Paused"
 * message carrying the flag. Taps still register while paused because Update runs every frame even
 * at timeScale 0.
 */
using UnityEngine;

[System.Serializable]

public class PauseMenu : MonoBehaviour {

public GameObject[] objects;
public Collider[] colliders;
public AudioSource[] noises;
public bool[] one;
public float timescale;
public bool paused;
public GameObject uiroot;

private static void SetAlpha(GameObject obj, float alpha){
Color color=obj.renderer.material.color;
color.a=alpha;
obj.renderer.material.color=color;
}

public void Update () {
for (int i=0; i< Input.touchCount;i++){
		if(Input.GetTouch(i).phase==TouchPhase.Began){
		Ray ray =Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
		RaycastHit hit;
			// The pause button turns off its own collider below, so it can't pause again until
			// resume turns it back on.
			if (this.gameObject.collider.Raycast(ray,out hit,9000)) {
				if(!PlayerPrefs.HasKey("RemoveAds")){
				Debug.Log("playchart");
				Chartboost.cacheInterstitial("default");
 				Chartboost.showInterstitial("default");
 				}
 				Debug.Log("pausemenu");
 				uiroot.SendMessage("Pausecontrol");
				objects[1].renderer.enabled=true;
				SetAlpha(objects[1],0.14117f);
				objects[2].renderer.enabled=true;
				objects[2].collider.enabled=true;
				objects[3].renderer.enabled=true;
				objects[3].collider.enabled=true;
				objects[4].renderer.enabled=true;
				objects[4].collider.enabled=true;
				objects[5].renderer.enabled=true;
				this.collider.enabled=false;
				this.renderer.enabled=false;
				objects[6].audio.Play();
				paused=true;
				// DontRequireReceiver means no error is raised when no object on the path handles
				// "Paused".
				objects[7].SendMessageUpwards("Paused",paused,SendMessageOptions.DontRequireReceiver);
				foreach (Collider c in colliders){c.enabled=false;}
				// Only sources that are playing at pause time are flagged, so resume restarts just
				// those. Resume clears the flags, so each pause flags its own.
				if(noises[0].isPlaying){one[0]=true;}
				if(noises[1].isPlaying){one[1]=true;}
				if(noises[2].isPlaying){one[2]=true;}
				if(noises[3].isPlaying){one[3]=true;}
				if(noises[4].isPlaying){one[4]=true;}
				if(noises[5].isPlaying){one[5]=true;}
				if(noises[6].isPlaying){one[6]=true;}
				foreach (AudioSource noise in noises){
					noise.Pause();
				}
				// Saved before zeroing, so resume restores the scale that was in use rather than a
				// fixed 1.
				timescale= Time.timeScale;
				Time.timeScale=0;
			
			}
			if (objects[2].collider.Raycast(ray,out hit,9000)) {
				Debug.Log("resumemenu");
				uiroot.SendMessage("Resumecontrol");
				objects[1].renderer.enabled=false;
				SetAlpha(objects[1],0);
				objects[2].renderer.enabled=false;
				objects[2].collider.enabled=false;
				objects[3].renderer.enabled=false;
				objects[3].collider.enabled=false;
				objects[4].renderer.enabled=false;
				objects[4].collider.enabled=false;
				objects[5].renderer.enabled=false;
				this.collider.enabled=true;
				this.renderer.enabled=true;
				foreach (Collider c in colliders){c.enabled=true;}
				if(one[0]){noises[0].Play();}
				if(one[1]){noises[1].Play();}
				if(one[2]){noises[2].Play();}
				if(one[3]){noises[3].Play();}
				if(one[4]){noises[4].Play();}
				if(one[5]){noises[5].Play();}
				if(one[6]){noises[6].Play();}
				System.Array.Clear(one,0,one.Length);
				Time.timeScale=timescale;
				paused=false;
				objects[7].SendMessageUpwards("Paused",paused,SendMessageOptions.DontRequireReceiver);

			}
		}
	}
}
}
