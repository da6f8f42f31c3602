/*
 * Drives one reusable shot. A tap on objects[1] launches it from objects[2], and it then flies
 * forward and grows, telling each enemy it passes through that it was hit. It is reset by
 * DeadAmmo, which an AmmoTrigger volume sends, or removed by GameOver. Update launches and moves
 * the shot, OnTriggerEnter counts contacts and reports hits, and DeadAmmo restores the launch
 * state. cues[1] marks a shot in flight, and cues[0] blocks a new launch until DeadAmmo or the
 * 14-second window clears it.
 */
using UnityEngine;

public class AmmoAI: MonoBehaviour {

	public bool[] cues;
	public GameObject[] objects;
	public float[] numbers;
	public Quaternion rotCache;
	public int counting;

	public virtual void Start () {
		// Kept so DeadAmmo can put the orientation back before the next launch.
		rotCache = transform.localRotation;
	}
	public virtual void DeadAmmo () {
		// Resets the per-flight contact count that OnTriggerEnter uses for its achievement checks.
		counting = 0;
		print("counting11 " + counting);
		collider.enabled = false;
		objects[3].renderer.enabled = false;
		objects[5].renderer.enabled = false;
		transform.position = objects[2].transform.position;
		transform.localRotation = rotCache;
		// Undoes the per-frame growth from Update, so every launch starts at unit scale.
		transform.localScale = new Vector3(1, 1, 1);
		gameObject.particleEmitter.emit = false;
		objects[2].particleEmitter.emit = false;
		// Clearing all three flags lets Update accept a new tap, and makes the next enemy contact
		// send Hit rather than SecondHit.
		cues[1] = false;
		cues[0] = false;
		cues[2] = false;
	}
	public virtual void GameOver () {
		objects[1].renderer.enabled = false;
		objects[3].renderer.enabled = false;
		objects[5].renderer.enabled = false;
		objects[4].renderer.enabled = false;
		objects[6].renderer.enabled = false;
		objects[1].collider.enabled = false;
		Destroy(gameObject);
	}
	public virtual void Intro () {
		print("intro");
		objects[4].renderer.enabled = true;
		// objects[4] stays visible for 0.2 s; Update hides it once the time in numbers[0] reaches
		// this value.
		numbers[1] = numbers[0] + .2f;
	}
	public virtual void OnTriggerEnter (Collider obj) {
		// Counts every trigger entered during a flight, enemy or not. The third and fourth
		// contacts each report an achievement, which can happen again in each flight because
		// DeadAmmo zeroes the count.
		counting += 1;
		print("counting" + counting);
		if (counting == 3) {
			print("counting is 3 -" + counting);
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0f, delegate(bool success) { });
		}
		if (counting == 4) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0f, delegate(bool success) { });
			print("counting is 4 -" + counting);
		}
		if (obj.gameObject.CompareTag("Enemy")) {
			// enemycounter keeps a running total of enemy contacts in PlayerPrefs across sessions;
			// from 2000 on, every further enemy contact reports the achievement again.
			if (!PlayerPrefs.HasKey("enemycounter")) {
				PlayerPrefs.SetInt("enemycounter", 1);
				print("enemycounter value set or not-" + PlayerPrefs.GetInt("enemycounter"));
			}
			else {
				PlayerPrefs.SetInt("enemycounter", PlayerPrefs.GetInt("enemycounter") + 1);
				print("enemycounter value-" + PlayerPrefs.GetInt("enemycounter"));
			}
			if (PlayerPrefs.GetInt("enemycounter") >= 2000) {
				print("enemycounter value-" + PlayerPrefs.GetInt("enemycounter"));
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0f, delegate(bool success) { });
			}
			// The SecondHit check must stay above the Hit branch so one contact sends a single
			// message: the first enemy in a flight gets Hit and sets cues[2], and later ones get
			// SecondHit.
			if (cues[2]) {
				obj.SendMessageUpwards("SecondHit", SendMessageOptions.DontRequireReceiver);
				print("2hit" + cues[2]);
			}
			if (!cues[2]) {
				obj.SendMessageUpwards("Hit", SendMessageOptions.DontRequireReceiver);
				cues[2] = true;
				print("3hit" + cues[2]);
			}
		}
	}
	public virtual void Update () {
		numbers[0] = Time.timeSinceLevelLoad;
		numbers[2] = Time.timeScale;
		// During this half-second window a launch is allowed even if cues[0] was left set.
		if ((numbers[0] >= 14.01f) && (numbers[0] <= 14.5f)) {
			cues[0] = false;
		}
		if (!cues[1]) {
			for (var i = 0; i < Input.touchCount; ++i) {
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
					if (!cues[0]) {
						var ray = Camera.main.ScreenPointToRay(
						Input.GetTouch(i).position);
						var hit = new RaycastHit();
						// Only a touch whose ray meets objects[1]'s collider within 9000 units
						// launches the shot.
						if (objects[1].collider.Raycast(ray, out hit, 9000)) {
							collider.enabled = true;
							objects[3].renderer.enabled = true;
							objects[5].renderer.enabled = true;
							objects[4].renderer.enabled = true;
							numbers[1] = numbers[0] + .2f;
							gameObject.particleEmitter.emit = true;
							objects[2].particleEmitter.emit = true;
							objects[7].audio.Play();
							cues[1] = true;
						}
					}
				}
			}
		}
		if (cues[1]) {
			// Moves per frame, not per second: 0.19 units times timeScale, so at timeScale 0 the
			// shot stops moving while the growth below still runs.
			transform.Translate(0, 0, .19f * numbers[2]);
			// Adds 0.035 per axis each frame, e.g. scale 1 becomes 1.35 after ten frames.
			transform.localScale = transform.localScale+new Vector3(.035f, .035f, .035f);
			// Set on every flight frame, so no new launch is accepted until DeadAmmo clears it.
			cues[0] = true;
		}
		if (numbers[0] >= numbers[1]) {
			objects[4].renderer.enabled = false;
		}
	}
}
