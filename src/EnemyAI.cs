/*
 * Runs one pooled enemy. Chosen activates it at the spawn marker objects[5], either small with one
 * hit point or big with two at 1.6 times scale. Update moves it, and Hit, SecondHit, SuperAttack
 * or DamagedPlayer take it out. Removal starts explosion emitters and sound; every path except
 * DamagedPlayer also shows a score popup and sends Score to objects[3]. The enemy is then parked
 * at the spawn marker with cues[3] cleared, so Chosen can reuse it. Update runs three deadlines
 * against numbers[7]: popups hide after 5 s, emitters stop after 1.5 s, and the damage flash ends
 * after 0.2 s.
 */
using UnityEngine;

public class EnemyAI: MonoBehaviour {

	public GameObject[] objects;
	public float points;
	public float[] numbers;
	public Quaternion rotationCache;
	public bool[] cues;
	public Texture[] textures;
	public Color[] colors;

	public virtual void Start () {
		// The base scale is stored so Chosen sizes each reuse from it, not from a previously
		// enlarged scale.
		numbers[0] = transform.localScale.x;
		numbers[1] = transform.localScale.y;
		numbers[2] = transform.localScale.z;
		rotationCache = transform.rotation;
	}
	public virtual void SuperAttack () {
		// Ignored unless active. Chosen sets health to 1 or 2, so subtracting 2 removes either
		// size in one call: 1 gives −1 and 2 gives 0.
		if (cues[3]) {
			numbers[3] -= 2;
			if (numbers[3] > 0) {
				objects[0].renderer.material.mainTexture = textures[1];
				objects[0].renderer.material.color = colors[0];
				cues[2] = true;
				objects[11].audio.Play();
				numbers[5] = numbers[7] + .2f;
			}
			if (numbers[3] <= 0) {
				if (cues[1]) {
					objects[4].transform.position = transform.position;
					objects[4].renderer.enabled = true;
					points = 3;
					objects[3].SendMessageUpwards("Score", points, SendMessageOptions.DontRequireReceiver);
					print("3died" + cues[1]);
				}
				if (!cues[1]) {
					objects[1].transform.position = transform.position;
					objects[1].renderer.enabled = true;
					points = 1;
					objects[3].SendMessageUpwards("Score", points, SendMessageOptions.DontRequireReceiver);
					print("died" + cues[1]);
				}
				gameObject.collider.enabled = false;
				objects[0].renderer.enabled = false;
				objects[2].transform.position = transform.position;
				objects[2].particleEmitter.emit = true;
				objects[7].transform.position = transform.position;
				objects[7].particleEmitter.emit = true;
				numbers[4] = numbers[7] + 5;
				numbers[6] = numbers[7] + 1.5f;
				cues[0] = true;
				cues[1] = false;
				cues[6] = true;
				transform.position = objects[5].transform.position;
				transform.rotation = rotationCache;
				objects[10].audio.Play();
				if (cues[5]) {
					objects[9].SendMessageUpwards("Halt", SendMessageOptions.DontRequireReceiver);
				}
				cues[3] = false;
			}
		}
	}
	public virtual void DamagedPlayer () {
		// Removes an active enemy with explosion and sound but no popup or Score.
		// EnemyManager.GameOver sends this to every pooled enemy, and inactive ones ignore it.
		if (cues[3]) {
			gameObject.collider.enabled = false;
			numbers[4] = numbers[7] + 5;
			numbers[6] = numbers[7] + 1.5f;
			objects[0].renderer.enabled = false;
			objects[2].transform.position = transform.position;
			objects[2].particleEmitter.emit = true;
			objects[7].transform.position = transform.position;
			objects[7].particleEmitter.emit = true;
			objects[10].audio.Play();
			cues[0] = true;
			cues[1] = false;
			cues[6] = true;
			transform.rotation = rotationCache;
			transform.position = objects[5].transform.position;
			if (cues[5]) {
				objects[9].SendMessageUpwards("Halt", SendMessageOptions.DontRequireReceiver);
			}
			cues[3] = false;
		}
	}
	public virtual void Chosen (bool big) {
		// Only an inactive enemy is set up, so a Chosen sent to one already on screen does
		// nothing.
		if (!cues[3]) {
			cues[3] = true;
			if (!big) {
				transform.localScale = new Vector3(numbers[0], numbers[1], numbers[2]);
				objects[0].renderer.material.color = colors[0];
				numbers[3] = 1;
				cues[1] = false;
			}
			if (big) {
				// Big enemies are 1.6 times the base scale stored by Start, e.g. a base of 0.5
				// gives 0.8, and they take two hits.
				transform.localScale = new Vector3(numbers[0] * 1.6f, numbers[1] * 1.6f, numbers[2] * 1.6f);
				objects[0].renderer.material.color = colors[1];
				numbers[3] = 2;
				cues[1] = true;
			}
			if (cues[5]) {
				print("play again1 ");
				objects[9].SendMessageUpwards("Begin", SendMessageOptions.DontRequireReceiver);
			}
			gameObject.collider.enabled = true;
			objects[0].renderer.enabled = true;
			transform.position = objects[5].transform.position;
		}
	}
	public virtual void Hit () {
		// Runs whether or not cues[3] is set. AmmoAI sends it to the first enemy a shot touches.
		numbers[3] -= 1;
		// A big enemy with one point left flashes textures[1] in colors[0]; Update restores the
		// look once numbers[7] reaches numbers[5], 0.2 s later.
		if (numbers[3] > 0) {
			objects[0].renderer.material.mainTexture = textures[1];
			objects[0].renderer.material.color = colors[0];
			objects[11].audio.Play();
			cues[2] = true;
			numbers[5] = numbers[7] + .2f;
		}
		if (numbers[3] <= 0) {
			// A big kill scores 3 with popup objects[4]; a small kill scores 1 with popup
			// objects[1].
			if (cues[1]) {
				objects[4].transform.position = transform.position;
				objects[4].renderer.enabled = true;
				points = 3;
				print(points + "points");
				objects[3].SendMessageUpwards("Score", points, SendMessageOptions.DontRequireReceiver);
			}
			if (!cues[1]) {
				objects[1].transform.position = transform.position;
				objects[1].renderer.enabled = true;
				print("abcde");
				points = 1;
				objects[3].SendMessageUpwards("Score", points, SendMessageOptions.DontRequireReceiver);
			}
			gameObject.collider.enabled = false;
			// objects[8] receives Increase only from Hit and SecondHit kills, not from SuperAttack
			// or DamagedPlayer.
			objects[8].SendMessageUpwards("Increase", SendMessageOptions.DontRequireReceiver);
			objects[0].renderer.enabled = false;
			objects[2].transform.position = transform.position;
			objects[2].particleEmitter.emit = true;
			objects[7].transform.position = transform.position;
			objects[7].particleEmitter.emit = true;
			objects[10].audio.Play();
			// Popups hide 5 s and emitters stop 1.5 s after the kill, through the Update checks
			// armed by cues[0] and cues[6].
			numbers[4] = numbers[7] + 5;
			numbers[6] = numbers[7] + 1.5f;
			cues[0] = true;
			cues[1] = false;
			cues[6] = true;
			transform.rotation = rotationCache;
			// Parking at the spawn marker with cues[3] cleared below returns the enemy to the pool
			// for the next Chosen.
			transform.position = objects[5].transform.position;
			if (points >= 20) {
				print("points  " + points);
			}
			print("points abcdefgh  " + points);
			if (cues[5]) {
				objects[9].SendMessageUpwards("Halt", SendMessageOptions.DontRequireReceiver);
			}
			cues[3] = false;
		}
	}
	/// <summary>
	/// AmmoAI sends this for each later enemy the same shot touches, so chained kills score more: 3
	/// for small with objects[4], 6 for big with objects[6].
	/// </summary>
	public virtual void SecondHit () {
		numbers[3] -= 1;
		if (numbers[3] > 0) {
			objects[0].renderer.material.mainTexture = textures[1];
			objects[0].renderer.material.color = colors[0];
			cues[2] = true;
			objects[11].audio.Play();
			numbers[5] = numbers[7] + .2f;
		}
		if (numbers[3] <= 0) {
			objects[7].transform.position = transform.position;
			objects[7].particleEmitter.emit = true;
			objects[0].renderer.enabled = false;
			objects[2].transform.position = transform.position;
			objects[2].particleEmitter.emit = true;
			if (!cues[1]) {
				objects[4].transform.position = transform.position;
				objects[4].renderer.enabled = true;
				points = 3;
				objects[3].SendMessageUpwards("Score", points, SendMessageOptions.DontRequireReceiver);
			}
			if (cues[1]) {
				objects[6].transform.position = transform.position;
				objects[6].renderer.enabled = true;
				points = 6;
				objects[3].SendMessageUpwards("Score", points, SendMessageOptions.DontRequireReceiver);
			}
			gameObject.collider.enabled = false;
			objects[8].SendMessageUpwards("Increase", SendMessageOptions.DontRequireReceiver);
			cues[0] = true;
			cues[1] = false;
			cues[6] = true;
			objects[10].audio.Play();
			numbers[4] = numbers[7] + 5;
			numbers[6] = numbers[7] + 1.5f;
			transform.rotation = rotationCache;
			transform.position = objects[5].transform.position;
			if (cues[5]) {
				objects[9].SendMessageUpwards("Halt", SendMessageOptions.DontRequireReceiver);
			}
			cues[3] = false;
		}
	}
	public virtual void Update () {
		// Every deadline set by the hit methods is compared against this level-time clock.
		numbers[7] = Time.timeSinceLevelLoad;
		numbers[8] = Time.timeScale;
		if (cues[0] && (numbers[7] >= numbers[4])) {
			objects[1].renderer.enabled = false;
			objects[4].renderer.enabled = false;
			objects[6].renderer.enabled = false;
			cues[0] = false;
		}
		if (cues[6] && (numbers[7] >= numbers[6])) {
			objects[2].particleEmitter.emit = false;
			objects[7].particleEmitter.emit = false;
			cues[6] = false;
		}
		// Ends the damage flash by putting back textures[0] with colors[1].
		if (cues[2] && (numbers[7] >= numbers[5])) {
			objects[0].renderer.material.mainTexture = textures[0];
			objects[0].renderer.material.color = colors[1];
			cues[2] = false;
		}
		// Moves per frame, scaled by timeScale: 0.0071 units with the spinner flag cues[5], 0.025
		// without. For example, 0.025 × 60 frames gives 1.5 units per second at 60 fps and
		// timeScale 1.
		if (cues[3]) {
			if (cues[5]) {
				transform.Translate(0, 0, .0071f * numbers[8]);
			}
			if (!cues[5]) {
				transform.Translate(0, 0, .025f * numbers[8]);
			}
		}
		// With cues[4] set, the enemy asks to be chosen small every frame. Chosen ignores this
		// while the enemy is active, so it respawns on the first frame after removal.
		if (cues[4]) {
			gameObject.SendMessage("Chosen", false, SendMessageOptions.DontRequireReceiver);
		}
	}
}
