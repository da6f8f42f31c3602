/*
 * Handles hits on the player's trigger collider and counts the remaining hits in numbers[0]. It
 * also runs the death and end-of-round sequence. OnTriggerEnter reacts to Enemy or Ammo tags
 * unless cues[1] is set. Each hit hides one marker object and sends an explosion position. The
 * last hit slows time, broadcasts GameOver to every entry of enders, and sets cues[0]. While
 * alive, Update raises the time scale. After death, Update fades overlays in, reveals end-screen
 * objects, and records counters, achievements and a leaderboard score. The two methods share state
 * through fixed slots of numbers and cues.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

[System.Serializable]
public class PlayerMechanics : MonoBehaviour {
	/// <summary>
	/// Slots used here: 0 is remaining hits and also the index of the marker hidden on each hit; 2
	/// is the next time a speed-up is allowed; 3 is a time gate for the end sequence; 4 is the fade
	/// amount; 5 is the earliest time the fade may begin; 6 is seconds since level load.
	/// </summary>
	public float[] numbers;
	public GameObject[] objects;
	/// <summary>
	/// Slots used here: 0 dead, 1 invincible, 2 reveal stage reached, 3 end sequence finished, 4
	/// hit registered on this trigger, 5 paused.
	/// </summary>
	public bool[] cues;
	public GameObject[] explosions;
	public GameObject[] enders;
	/// <summary>
	/// Message payload for explosions: xyz is the hit object's position and w picks the kind, 1 for
	/// an ordinary hit and 2 for the final one.
	/// </summary>
	public Vector4 pos;
	public AnimationClip deathAnim;
	public Material[] materials;
	public Texture[] textures;
	public GameObject facebookbutton;
	public GameObject twitterbutton;
	public float myTimer;
	public GameObject uiroot;
	public virtual void Start() {
		// The overlay objects[6] starts fully transparent; Update raises its alpha after death.
		Color c = objects[6].renderer.material.color;
		c.a = 0;
		objects[6].renderer.material.color = c;
		objects[32].audio.Play();
		objects[33].audio.PlayDelayed((float)18.15);
	}
	/// <summary>
	/// Only read by Update, where it blocks the time-scale increase while paused.
	/// </summary>
	public virtual void Paused(bool paused) {
		cues[5] = paused;
	}
	/// <summary>
	/// SuperAttack sends true when its attack starts and false when it ends; while set,
	/// OnTriggerEnter skips all hit handling.
	/// </summary>
	public virtual void Invincible(bool inv) {
		if (inv)
			cues[1] = true;
		if (!inv)
			cues[1] = false;
	}
	public virtual void OnTriggerEnter(Collider obj) {
		if (!cues[1]) {
			// Enemy and Ammo hits differ only in the textures and the extra sound; once cues[0]
			// marks the player dead, neither counts.
			if (obj.gameObject.CompareTag("Enemy") && !cues[0]) {
				materials[0].mainTexture = textures[0];
				materials[1].mainTexture = textures[2];
				cues[4] = true;
			}
			if (obj.gameObject.CompareTag("Ammo") && !cues[0]) {
				materials[0].mainTexture = textures[1];
				materials[1].mainTexture = textures[3];
				objects[29].audio.Play();
				cues[4] = true;
			}
			// Example: with numbers[0] at 3, objects[3] is hidden and the count drops to 2. Since
			// 2 is above 0, explosions[2] receives the position with w = 1.
			if (cues[4]) {
				objects[(int)numbers[0]].renderer.enabled = false;
				numbers[0] = numbers[0] - 1;
				objects[14].audio.pitch = (float)1.3;
				objects[14].audio.PlayDelayed((float)0.2);
				pos.x = obj.gameObject.transform.position.x;
				pos.y = obj.gameObject.transform.position.y;
				pos.z = obj.gameObject.transform.position.z;
				if (!(numbers[0] <= 0)) {
					pos.w = 1;
					explosions[(int)numbers[0]].SendMessageUpwards("Location", pos, SendMessageOptions.DontRequireReceiver);
					// The damage animation is not restarted while it still plays; Idle is queued
					// to follow it.
					if (!gameObject.animation.IsPlaying("Damage")) {
						gameObject.animation.CrossFade("Damage", (float)0.3);
						gameObject.animation.CrossFadeQueued("Idle", (float)0.3, QueueMode.CompleteOthers);
					}
				}
				// Final hit. The Death-not-playing check keeps this block from running a second
				// time.
				if (numbers[0] <= 0) {
					pos.w = 2;
					explosions[0].SendMessageUpwards("Location", pos, SendMessageOptions.DontRequireReceiver);
					if (!gameObject.animation.IsPlaying("Death")) {
						// Time runs at a fifth of normal speed for the death sequence. Update's
						// speed-up also stops, because numbers[0] is no longer positive.
						Time.timeScale = (float)0.2;
						foreach (GameObject ender in enders) {
							ender.SendMessageUpwards("GameOver", SendMessageOptions.DontRequireReceiver);
						}
						gameObject.animation.CrossFade("Death", (float)0.3);
						objects[6].renderer.enabled = true;
						objects[30].renderer.enabled = false;
						objects[17].renderer.enabled = false;
						objects[18].renderer.enabled = false;
						objects[19].renderer.enabled = false;
						objects[20].renderer.enabled = false;
						objects[21].renderer.enabled = false;
						objects[22].renderer.enabled = false;
						objects[34].renderer.enabled = false;
						objects[35].renderer.enabled = false;
						objects[36].renderer.enabled = false;
						objects[37].renderer.enabled = false;
						objects[38].renderer.enabled = false;
						objects[39].renderer.enabled = false;
						objects[23].collider.enabled = false;
						objects[24].collider.enabled = false;
						objects[25].collider.enabled = false;
						objects[26].collider.enabled = false;
						objects[27].collider.enabled = false;
						objects[28].collider.enabled = false;
						objects[30].collider.enabled = false;
						objects[23].particleEmitter.emit = true;
						objects[24].particleEmitter.emit = true;
						objects[25].particleEmitter.emit = true;
						objects[26].particleEmitter.emit = true;
						objects[27].particleEmitter.emit = true;
						objects[28].particleEmitter.emit = true;
						objects[13].audio.Play();
						objects[14].audio.pitch = (float)0.9;
						objects[14].audio.PlayDelayed((float)0.8);
						objects[15].audio.PlayDelayed((float)0.5);
						objects[16].audio.Stop();
						// The fade may begin one second after death, using the level time that
						// Update last wrote to numbers[6].
						numbers[5] = numbers[6] + 1;
						cues[0] = true;
					}
				}
				// Cleared so the next trigger must match a tag again.
				cues[4] = false;
			}
		}
		// Sent to every object that enters, counted as a hit or not; nothing happens if no
		// receiver exists.
		obj.gameObject.SendMessageUpwards("DamagedPlayer", SendMessageOptions.DontRequireReceiver);
		obj.gameObject.SendMessageUpwards("DeadAmmo", SendMessageOptions.DontRequireReceiver);
	}
	public virtual void Update() {
		numbers[6] = Time.timeSinceLevelLoad;
		// After 30 seconds, while alive and not paused, the time scale rises by 0.009 at most once
		// per second. Example: a rise at 30.0 s sets numbers[2] to 31.0, so the next rise waits
		// until 31.0 s.
		if (!(numbers[6] < 30) && !(numbers[0] <= 0) && !cues[5] && !(numbers[6] <= numbers[2])) {
			Time.timeScale += 9E-3f;
			numbers[2] = numbers[6] + 1;
		}
		// After death and until cues[3] is set, numbers[4] grows by 0.002 on each frame that
		// passes these time gates.
		if (cues[0] && !cues[3] && !(numbers[6] < numbers[5]) && !(numbers[6] < numbers[3])) {
			numbers[4] = numbers[4] + 2E-3f;
			// At 0.125, about 63 steps, the first stage ends. Effects stop, both buttons appear,
			// score achievements are checked against the stored 1stPlace value, and cues[2] is
			// set.
			if (!(numbers[4] < (float)0.125)) {
				objects[17].renderer.enabled = false;
				objects[18].renderer.enabled = false;
				objects[19].renderer.enabled = false;
				objects[20].renderer.enabled = false;
				objects[21].renderer.enabled = false;
				objects[22].renderer.enabled = false;
				objects[23].particleEmitter.emit = false;
				objects[24].particleEmitter.emit = false;
				objects[25].particleEmitter.emit = false;
				objects[26].particleEmitter.emit = false;
				objects[27].particleEmitter.emit = false;
				objects[28].particleEmitter.emit = false;
				facebookbutton.gameObject.SetActive(true);
				twitterbutton.gameObject.SetActive(true);
				// LEADERBOARDS ACHIEVEMENTS
				
				if (!(PlayerPrefs.GetFloat("1stPlace", (float)0) < 300)) {
					Social.ReportProgress("ACHIEVEMENT_SCORE_300", (float)100, delegate(bool success) {
					});
					print("score value greater than 300 && score is- " + PlayerPrefs.GetFloat("1stPlace", (float)0));
				}
				if (!(PlayerPrefs.GetFloat("1stPlace", (float)0) < 400)) {
					Social.ReportProgress("ACHIEVEMENT_SCORE_400", (float)100, delegate(bool success) {
					});
					print("score value greater than 400 && score is- " + PlayerPrefs.GetFloat("1stPlace", (float)0));
				}
				if (!(PlayerPrefs.GetFloat("1stPlace", (float)0) < 500)) {
					Social.ReportProgress("ACHIEVEMENT_SCORE_500", (float)100, delegate(bool success) {
					});
					print("score value greater than 500 && score is- " + PlayerPrefs.GetFloat("1stPlace", (float)0));
				}
				if (!(PlayerPrefs.GetFloat("1stPlace", (float)0) < 600)) {
					Social.ReportProgress("ACHIEVEMENT_SCORE_600", (float)100, delegate(bool success) {
					});
					print("sscore value greater than 600 && score is-  " + PlayerPrefs.GetFloat("1stPlace", (float)0));
				}
				if (!(PlayerPrefs.GetFloat("1stPlace", (float)0) < 700)) {
					Social.ReportProgress("ACHIEVEMENT_SCORE_700", (float)100, delegate(bool success) {
					});
					print("score value greater than 700 && score is- " + PlayerPrefs.GetFloat("1stPlace", (float)0));
				}
				cues[2] = true;
			}
			// Before that stage, objects[6] takes numbers[4] as alpha. objects[11] and objects[12]
			// fade eight times faster and reach full alpha at 0.125.
			if (!cues[2]) {
				Color c0 = objects[6].renderer.material.color;
				c0.a = numbers[4];
				objects[6].renderer.material.color = c0;
				Color c1 = objects[11].renderer.material.color;
				c1.a = numbers[4] * 8;
				objects[11].renderer.material.color = c1;
				Color c2 = objects[12].renderer.material.color;
				c2.a = numbers[4] * 8;
				objects[12].renderer.material.color = c2;
			}
			// When cues[2] is first set, numbers[4] is already at least 0.125. Every threshold
			// below therefore passes on that same step.
			if (cues[2]) {
				if (!(numbers[4] < (float)0.05)) {
					twitterbutton.gameObject.SetActive(true);
					objects[8].renderer.enabled = true;
				}
				if (!(numbers[4] < (float)0.065)) {
					objects[7].renderer.enabled = true;
					objects[31].renderer.enabled = true;
				}
				if (!(numbers[4] < (float)0.08)) {
					objects[9].renderer.enabled = true;
					objects[9].collider.enabled = true;
				}
				if (!(numbers[4] < (float)0.095)) {
					// Counts finished rounds across sessions; reaching 25 and 50 reports the two
					// achievements.
					if (!PlayerPrefs.HasKey("finishedcounter")) {
						PlayerPrefs.SetInt("finishedcounter", 1);
						print("counter value set or not-"+ PlayerPrefs.GetInt("finishedcounter"));
					} else {
						PlayerPrefs.SetInt("finishedcounter", PlayerPrefs.GetInt("finishedcounter") + 1);
						print("counter value-" + PlayerPrefs.GetInt("finishedcounter"));
					}
					if (PlayerPrefs.GetInt("finishedcounter") >= 25) {
						print("counter value-" + PlayerPrefs.GetInt("finishedcounter"));
						Social.ReportProgress("ACHIEVEMENT_FINISHED_25", (float)100, delegate(bool success) {
						});
					}
					if (PlayerPrefs.GetInt("finishedcounter") >= 50)
						Social.ReportProgress("ACHIEVEMENT_FINISHED_50", (float)100, delegate(bool success) {
						});
					
					// An interstitial ad is cached and shown unless the RemoveAds key exists.
					if (!PlayerPrefs.HasKey("RemoveAds")) {
						// chartboost wrapper
						Debug.Log ("playchart");
						Chartboost.cacheInterstitial ("default");
						Chartboost.showInterstitial ("default");
					}
					PlayerPrefs.SetInt("AdMainMenuControl", 1);
					// LEADERBOARDS
					Social.ReportScore((long)PlayerPrefs.GetFloat("1stPlace"), "LEADERBOARD_ID", delegate(bool success) {
					});
					EnemyManager.TimeAchievementOnce = false;
					uiroot.SendMessage("TimerOff");
					objects[10].renderer.enabled = true;
					objects[10].collider.enabled = true;
					// Setting cues[3] ends the sequence, so the counter, ad and score report run
					// once per death.
					cues[3] = true;
				}
				numbers[3] = numbers[6] + (float)0.08;
			}
		}
	}
}
