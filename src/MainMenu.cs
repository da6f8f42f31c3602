/*
 * Runs a touch-driven main menu as a chain of timed fade phases. Each phase is switched on by a
 * flag in cues and stepped in Update at most once per 0.05 s of level time. The phases share alpha
 * accumulators and next-due times in numbers, and each one, on finishing, clears its own flag and
 * sets the next one's. Taps on the menu colliders start a cross-fade that opens either the start
 * panel or the scores panel on objects[14]. Closing that panel either reruns the intro or loads
 * scene 2.
 */
using UnityEngine;

[System.Serializable]

public class MainMenu : MonoBehaviour {
	
	public GameObject[] objects;
	public float[] numbers;
	public bool[] cues;
	public Material[] materials;
	public TextMesh[] scores;
	public GameObject facebookbutton;
	public GameObject panelobject;
	public GameObject Twitterbutton;
	public GameObject leaderboardbutton;
	public GameObject achievmentbutton;
	public GameObject destroyadsbutton;
	public float myTimer;
	public GameObject uiroot;
	
	/// <summary>
	/// Alpha is written through renderer.material, which gives the object its own material
	/// instance, so a fade doesn't reach other objects sharing that material.
	/// </summary>
	private static void SetAlpha(GameObject obj, float alpha){
	Color color=obj.renderer.material.color;
	color.a=alpha;
	obj.renderer.material.color=color;
	}
	
	public void Start () {
	facebookbutton.gameObject.SetActive(false);
	Twitterbutton.gameObject.SetActive(false);

	print("admobbbb");
	Chartboost.init("YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE","YOUR_CHARTBOOST_APP_ID","YOUR_CHARTBOOST_APP_SIGNATURE",true);
	Debug.Log("playchart");
	// The interstitial shows only when no "RemoveAds" key is stored and an "AdMainMenuControl" key
	// exists; the keys' values are never read.
	if(!PlayerPrefs.HasKey("RemoveAds") && PlayerPrefs.HasKey("AdMainMenuControl")){
	Chartboost.cacheInterstitial("default");
 	Chartboost.showInterstitial("default");
	}
	Debug.Log("playchart");
	// The Update clock is Time.timeSinceLevelLoad, which stands still while timeScale is 0, as
	// pausing leaves it, so resetting to 1 keeps the phases stepping.
	Time.timeScale=1;
	objects[0].renderer.enabled=true;
	SetAlpha(objects[2],1);
	SetAlpha(objects[3],1);
	objects[8].audio.PlayDelayed(1);
	// numbers[18] is the level the cues[7] cross-fade climbs to before it acts; at 0.02 per tick a
	// target of 1 takes about 50 ticks, roughly 2.5 s.
	numbers[18]=1;
	}
	
	/// <summary>
	/// Invoked 0.3 s after a touch dismisses the pulsing prompt, to bring back the three side
	/// buttons.
	/// </summary>
	public void call(){
	leaderboardbutton.gameObject.SetActive(true);
	achievmentbutton.gameObject.SetActive(true);
	destroyadsbutton.gameObject.SetActive(true);
	}
	public void Applovinnnnn(){
	AppLovin.HideAd();
	}
	public void Update () {
		// numbers[0] is the level time for this frame; each step below sets only its own next-due
		// time from it, so every phase in the frame reads the same clock.
		numbers[0]= Time.timeSinceLevelLoad;
		
		// From 0.3, set when the panel closes, objects[0] drops 0.02 per tick, ends on about the
		// eighth tick near 0.14, and hands over to the cues[1] fade-in.
		if(cues[0]){
		if(numbers[0]>=numbers[1]){
			numbers[2]=numbers[2]-0.02f;
			SetAlpha(objects[0],numbers[2]);
			if(numbers[2]<=0.15f){
			numbers[20]=1;
			cues[1]=true;
			cues[0]=false;
		}
		numbers[1]=numbers[0]+0.05f;
		}	
		}
		if(cues[1]){
		if(numbers[0]>=numbers[3]){
		numbers[4]=numbers[4]+0.05f;
		SetAlpha(objects[1],numbers[4]);
		SetAlpha(objects[10],numbers[4]);
		SetAlpha(objects[11],numbers[4]);
		// The first pass has cues[12] unset and goes to the pulsing prompt, which waits for a
		// touch; after a panel closes cues[12] is set, so the prompt is skipped and the buttons
		// fade straight in.
		if(numbers[4]>=1){
			if(!cues[12]){cues[9]=true;}
			if(cues[12]){
				cues[2]=true;
				cues[12]=false;
			}
			cues[1]=false;
		}
		numbers[3]=numbers[0]+0.05f;
		}
		}
		// The step numbers[15] flips sign at each bound, so at 0.025 per tick each swing takes
		// about 40 ticks, near 2 s. Only a touch ends this phase.
		if(cues[9]){
		if(numbers[0]>=numbers[13]){
		numbers[14]=numbers[14]+numbers[15];
		SetAlpha(objects[12],numbers[14]);
		if (numbers[14]>=1){
			numbers[15]=-0.025f;
		}
		if (numbers[14]<=0){
			numbers[15]=0.025f;
		}
		numbers[13]=numbers[0]+0.05f;
		}
		}
		// Fades objects[4] in over about ten ticks and enables its collider only at full alpha, so
		// it can't be tapped half-visible.
		if(cues[2]){
		if(numbers[0]>=numbers[5]){
		achievmentbutton.gameObject.SetActive(true);
		leaderboardbutton.gameObject.SetActive(true);
		destroyadsbutton.gameObject.SetActive(true);
		numbers[6]=numbers[6]+0.1f;
		SetAlpha(objects[4],numbers[6]);
		if(numbers[6]>=1){
			objects[4].collider.enabled=true;
			cues[3]=true;
			cues[2]=false;
		}
		numbers[5]=numbers[0]+0.05f;
		}
		}
		if(cues[3]){
		if(numbers[0]>=numbers[7]){
		numbers[8]=numbers[8]+0.1f;
		SetAlpha(objects[5],numbers[8]);
		if(numbers[8]>=1){
			objects[5].collider.enabled=true;
			// Resets numbers[6] so the next cues[2] fade starts from transparent.
			numbers[6]=0;
			cues[4]=true;
			cues[3]=false;
		}
		numbers[7]=numbers[0]+0.05f;
		}
		}
		// At full alpha the panel becomes tappable, and for the scores panel (cues[14]) the ten
		// stored places are shown, each defaulting to 0, with "10thPlace" in scores[0].
		if(cues[11]){
		if(numbers[0]>=numbers[16]){
		numbers[17]=numbers[17]+0.07f;
		SetAlpha(objects[14],numbers[17]);
			if(numbers[17]>=1){
				objects[14].collider.enabled=true;
				if(cues[14]){
				scores[1].text=""+PlayerPrefs.GetFloat("1stPlace",0);
				scores[2].text=""+PlayerPrefs.GetFloat("2ndPlace",0);
				scores[3].text=""+PlayerPrefs.GetFloat("3rdPlace",0);
				scores[4].text=""+PlayerPrefs.GetFloat("4thPlace",0);
				scores[5].text=""+PlayerPrefs.GetFloat("5thPlace",0);
				scores[6].text=""+PlayerPrefs.GetFloat("6thPlace",0);
				scores[7].text=""+PlayerPrefs.GetFloat("7thPlace",0);
				scores[8].text=""+PlayerPrefs.GetFloat("8thPlace",0);
				scores[9].text=""+PlayerPrefs.GetFloat("9thPlace",0);
				scores[0].text=""+PlayerPrefs.GetFloat("10thPlace",0);
				foreach (TextMesh i in scores){i.gameObject.renderer.enabled=true;}
				}
				cues[11]=false;
			}	
		numbers[16]=numbers[0]+0.05f;
		}
		// Runs every frame while this phase is on, holding the cross-fade off and its level at 0.
		cues[7]=false;
		numbers[12]=0;
		}
		// At 0 the panel is hidden and either the intro restarts at cues[0] or, for the start
		// panel, the cross-fade resumes from 0.3 toward 1 with cues[5] set, fading the music and
		// then loading scene 2.
		if(cues[13]){
		if(numbers[0]>=numbers[19]){
		numbers[20]=numbers[20]-0.07f;
		SetAlpha(objects[14],numbers[20]);
			if(numbers[20]<=0){
				objects[14].renderer.enabled=false;
				if(!cues[15]){
				cues[0]=true;
				cues[13]=false;
				}
				if(cues[15]){
				numbers[18]=1;
				numbers[12]=0.3f;
				cues[5]=true;
				cues[7]=true;
				cues[13]=false;
				}
			}	
		numbers[19]=numbers[0]+0.05f;
		}
		}
	
		// Only touches in the Began phase count, and none while the cues[0] fade runs; one touch
		// can hit several colliders.
		for (int j=0; j< Input.touchCount;j++){
		if(Input.GetTouch(j).phase==TouchPhase.Began){
		if(cues[0]==false){
		Ray ray =Camera.main.ScreenPointToRay(Input.GetTouch(j).position);
		RaycastHit hit;
		// Any touch dismisses the pulsing prompt, whatever it hits.
		if(cues[9]){
		numbers[15]=0;
		objects[13].audio.Play();
		Invoke("call",0.3f);
		objects[12].renderer.enabled=false;
		cues[2]=true;
		cues[9]=false;
		}
		// The start button shows an ad, gives the panel materials[1] and cross-fades to 0.3, after
		// which cues[10] opens the panel.
		if (objects[4].collider.Raycast(ray,out hit,9000)) {
		Debug.Log("admob");
		AppLovin.ShowAd();
				numbers[10]=0;
				numbers[18]=0.3f;
				objects[13].audio.Play();
				objects[14].renderer.material=materials[1];
				cues[15]=true;
				cues[10]=true;
				cues[7]=true;
				achievmentbutton.gameObject.SetActive(false);
				leaderboardbutton.gameObject.SetActive(false);
				destroyadsbutton.gameObject.SetActive(false);
		}
		if (objects[5].collider.Raycast(ray,out hit,9000)) {
				achievmentbutton.gameObject.SetActive(false);
				leaderboardbutton.gameObject.SetActive(false);
				destroyadsbutton.gameObject.SetActive(false);
				numbers[10]=0;
				objects[14].renderer.material=materials[0];
				cues[14]=true;
				numbers[18]=0.3f;
				cues[7]=true;
				cues[10]=true;
		}
		// Closing resets the accumulators the phases reuse and starts the panel fade-out; cues[12]
		// makes the next fade-in skip the prompt.
		if (objects[14].collider.Raycast(ray,out hit,9000)) {
		print("ok");
			numbers[2]=0.3f;
			numbers[8]=0;
			numbers[10]=0;
			numbers[17]=0;
			numbers[4]=0;
				if(cues[14]){
				print("14");
					foreach (TextMesh i in scores){i.gameObject.renderer.enabled=false;}
					cues[14]=false;
				}
				if(cues[15]){
				print("15");
				Application.LoadLevel(2);
				}
				cues[13]=true;
				objects[14].collider.enabled=false;
				cues[12]=true;
			
		}
		
		}
		}
		}
		
		// With a target of 0.3 this finishes on the fifteenth tick, about 0.75 s; cues[10] clears
		// itself, so the panel opens once.
		if(cues[7]){
		if(numbers[0]>=numbers[11]){
		numbers[12]=numbers[12]+0.02f;
		SetAlpha(objects[0],numbers[12]);
		SetAlpha(objects[1],numbers[12]*-1.4f);
		SetAlpha(objects[4],numbers[12]*-1.4f);
		SetAlpha(objects[5],numbers[12]*-1.4f);
		SetAlpha(objects[6],numbers[12]*-1.4f);
		SetAlpha(objects[10],numbers[12]*-1.4f);
		SetAlpha(objects[11],numbers[12]*-1.4f);
		if(cues[5]){objects[8].audio.volume=numbers[12]*-1.4f;}
			if(numbers[12]>=numbers[18]){
				if(cues[5]){
				print("5");
				Application.LoadLevel(2);
				print("gameplay");
				}
				if(cues[10]){
				print("10");
				achievmentbutton.gameObject.SetActive(false);
				leaderboardbutton.gameObject.SetActive(false);
				destroyadsbutton.gameObject.SetActive(false);
				objects[14].renderer.enabled=true;			
				cues[11]=true;
				cues[10]=false;
				}
			}	
		numbers[11]=numbers[0]+0.05f;
		}
		}
	}
}
