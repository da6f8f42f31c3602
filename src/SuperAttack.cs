/*
 * Fills a charge bar one step per Increase call; when full, it runs a timed super attack that
 * makes the player invincible through the Invincible message. Update advances the attack in ticks
 * at least 0.025 seconds apart, counted in numbers[5]. The attack animation plays early on, a
 * blast object grows from tick 40, and the attack ends at tick 120. At the end invincibility is
 * lifted and a stored counter feeds an achievement. GameOver sets cues[0], which blocks both
 * charging and attacking.
 */
using UnityEngine;

[System.Serializable]
public class SuperAttack : MonoBehaviour {
	public Transform[] transforms;
	public float[] numbers;
	public bool[] cues;
	public bool inv;
	public GameObject facebookbutton;
	public virtual void start() {
	}
	
	public virtual void GameOver() {
		cues[0] = true;
		cues[2] = true;
		transforms[0].gameObject.renderer.enabled = false;
		transforms[1].gameObject.renderer.enabled = false;
	}
	
	public virtual void Increase() {
		if (!cues[0]) {
			// numbers[1] is the charge needed and numbers[2] the bar's z-scale step. Example: with
			// numbers[1] at 3, the third call fires, the requirement becomes 6, and each step
			// becomes 1/6.
			numbers[0] = numbers[0] + 1;
			Vector3 v = transforms[0].localScale;
			v.z += numbers[2];
			transforms[0].localScale = v;
			transforms[0].gameObject.renderer.enabled = true;
			if (!(numbers[0] < numbers[1])) {
				numbers[3] = numbers[6] + 0.025f;
				cues[4] = false;
				cues[1] = true;
				numbers[0] = 0;
				transforms[0].gameObject.renderer.enabled = false;
				Vector3 v0 = transforms[0].localScale;
				v0.z = 0.0001f;
				transforms[0].localScale = v0;
				numbers[1] = numbers[1] + 3;
				numbers[2] = 1 / numbers[1];
				transforms[3].particleEmitter.emit = true;
				inv = true;
				transforms[9].gameObject.audio.pitch = 1.2f;
				transforms[9].gameObject.audio.PlayDelayed(1);
				transforms[6].SendMessageUpwards("Invincible", inv, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public virtual void Update() {
		numbers[6] = Time.timeSinceLevelLoad;
		if (cues[1] && !cues[0] && !(numbers[6] < numbers[3])) {
			numbers[5] = numbers[5] + 1;
			if (!(transforms[6].gameObject.animation.IsPlaying("Attack") || numbers[5] > 20)) {
				transforms[6].gameObject.animation.CrossFade("Attack", 0.2f);
				transforms[5].particleEmitter.emit = true;
			}
			// From tick 40 the blast scale grows by 0.3 per tick, reaching 24 at tick 119; cues[4]
			// makes the sound play once.
			if (!(numbers[5] < 40)) {
				if (!cues[4]) {
					transforms[8].gameObject.audio.Play();
					cues[4] = true;
				}
				numbers[4] = numbers[4] + 0.3f;
				transforms[2].localScale = new Vector3(numbers[4], numbers[4], numbers[4]);
				transforms[4].particleEmitter.emit = true;
				transforms[5].particleEmitter.emit = false;
				transforms[3].particleEmitter.emit = false;
			}
			if (!(numbers[5] < 120)) {
				transforms[2].localScale = new Vector3(0, 0, 0);
				transforms[4].particleEmitter.emit = false;
				inv = false;
				transforms[6].SendMessageUpwards("Invincible", inv, SendMessageOptions.DontRequireReceiver);
				transforms[6].gameObject.animation.CrossFade("Idle", 0.3f);
				cues[2] = true;
				if (!PlayerPrefs.HasKey("superattackscounter")) {
					PlayerPrefs.SetInt("superattackscounter", 1);
					print("superattackscounter-" + PlayerPrefs.GetInt("superattackscounter"));
				} else {
					PlayerPrefs.SetInt("superattackscounter", PlayerPrefs.GetInt("superattackscounter") + 1);
					print("superattackscounter-" + PlayerPrefs.GetInt("superattackscounter"));
				}
				if (PlayerPrefs.GetInt("superattackscounter") >= 100)
					Social.ReportProgress("ACHIEVEMENT_SUPER_ATTACKS_100", 100, delegate(bool success) {
					});
			}
			numbers[3] = numbers[6] + 0.025f;
		}
		// Clears the tick count, the blast size and the active flag, whether the attack ended or
		// GameOver set cues[2].
		if (cues[2]) {
			numbers[5] = 0;
			numbers[4] = 0;
			cues[1] = false;
			cues[2] = false;
		}
		// Setting cues[3] asks for one Increase, which runs here through SendMessage on this
		// object.
		if (cues[3]) {
			gameObject.SendMessage("Increase", SendMessageOptions.DontRequireReceiver);
			cues[3] = false;
		}
	}
}
