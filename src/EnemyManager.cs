/*
 * Spawns enemies from six serialized pools on a two-second cadence once Begin has run, and ends a
 * round by sending DamagedPlayer to every pooled enemy. Each tick rolls a wave size into
 * numbers[1]. For up to three enemies it then picks a pool (type1 to type6) and a slot from 1 to
 * 8, nudging later picks off earlier ones, and sends Chosen with a big flag that is rerolled only
 * after 30 s of level time. numbers[12] holds the latest level time and numbers[0] the next tick
 * time. An enemy already active ignores Chosen, so a tick can show fewer enemies than it picked.
 */
using UnityEngine;

public class EnemyManager: MonoBehaviour {

	public float[] numbers;
	public bool[] cues;
	public bool big;
	public GameObject enemy;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject[] type1;
	public GameObject[] type2;
	public GameObject[] type3;
	public GameObject[] type4;
	public GameObject[] type5;
	public GameObject[] type6;
	public GameObject uiroot;
	/// <summary>
	/// Being static, this flag is shared by every manager and outlives a level reload, so TimerOn
	/// is sent at most once per application run.
	/// </summary>
	[System.NonSerialized]
	static public bool TimeAchievementOnce;

	public virtual void Begin () {
		print("started");
		if (!TimeAchievementOnce) {
			TimeAchievementOnce = true;
			// Sends the spans 180, 300 and 3600 to uiroot. SendMessage is used without
			// DontRequireReceiver, so Unity logs an error if uiroot has no TimerOn receiver.
			var spans = new int[3];
			spans[0] = 180;
			spans[1] = 300;
			spans[2] = 3600;
			uiroot.SendMessage("TimerOn", spans);
		}
		// The first tick is due at the last time stored in numbers[12], which Update has already
		// passed, so a spawn happens on the next frame.
		numbers[0] = numbers[12];
		cues[0] = true;
	}
	public virtual void GameOver () {
		// Stops further ticks; each pooled enemy then removes itself if it is active.
		cues[0] = false;
		foreach (GameObject pooled in type1) {
			pooled.SendMessageUpwards("DamagedPlayer", SendMessageOptions.DontRequireReceiver);
		}
		foreach (GameObject pooled in type2) {
			pooled.SendMessageUpwards("DamagedPlayer", SendMessageOptions.DontRequireReceiver);
		}
		foreach (GameObject pooled in type3) {
			pooled.SendMessageUpwards("DamagedPlayer", SendMessageOptions.DontRequireReceiver);
		}
		foreach (GameObject pooled in type4) {
			pooled.SendMessageUpwards("DamagedPlayer", SendMessageOptions.DontRequireReceiver);
		}
		foreach (GameObject pooled in type5) {
			pooled.SendMessageUpwards("DamagedPlayer", SendMessageOptions.DontRequireReceiver);
		}
		foreach (GameObject pooled in type6) {
			pooled.SendMessageUpwards("DamagedPlayer", SendMessageOptions.DontRequireReceiver);
		}
	}
	public virtual void Update () {
		if (cues[0]) {
			numbers[12] = Time.timeSinceLevelLoad;
			if (numbers[12] >= numbers[0]) {
				// Wave roll: with numbers[9] at 8, a value of 4 or more adds a second enemy and 7
				// or more adds a third.
				numbers[1] = Random.Range(1, numbers[9]);
				// numbers[9] is a float, so this is the float overload, giving a real number in
				// [1, numbers[9]]. The steps below floor it to a slot, e.g. 3.7 becomes 3 and 8.0
				// becomes 8.
				numbers[2] = Random.Range(1, numbers[9]);
				// Both bounds are ints, so this is the integer overload, returning 1 to 6; the
				// steps below leave such whole values unchanged.
				numbers[5] = Random.Range(1, 7);
				if (numbers[2] < 2) {
					numbers[2] = 1;
				}
				if (numbers[2] >= 2 && numbers[2] < 3) {
					numbers[2] = 2;
				}
				if (numbers[2] >= 3 && numbers[2] < 4) {
					numbers[2] = 3;
				}
				if (numbers[2] >= 4 && numbers[2] < 5) {
					numbers[2] = 4;
				}
				if (numbers[2] >= 5 && numbers[2] < 6) {
					numbers[2] = 5;
				}
				if (numbers[2] >= 6 && numbers[2] < 7) {
					numbers[2] = 6;
				}
				if (numbers[2] >= 7 && numbers[2] < 8) {
					numbers[2] = 7;
				}
				if (numbers[2] >= 8) {
					numbers[2] = 8;
				}
				if (numbers[5] < 2) {
					numbers[5] = 1;
				}
				if (numbers[5] >= 2 && numbers[5] < 3) {
					numbers[5] = 2;
				}
				if (numbers[5] >= 3 && numbers[5] < 4) {
					numbers[5] = 3;
				}
				if (numbers[5] >= 4 && numbers[5] < 5) {
					numbers[5] = 4;
				}
				if (numbers[5] >= 5 && numbers[5] < 6) {
					numbers[5] = 5;
				}
				if (numbers[5] >= 6) {
					numbers[5] = 6;
				}
				// Uses pool numbers[5] at slot numbers[2]. Slot 0 is never picked here, and slot 8
				// can be, so each pool needs at least nine entries.
				if (numbers[5] == 1) {
					enemy = type1[(int)numbers[2]];
				}
				if (numbers[5] == 2) {
					enemy = type2[(int)numbers[2]];
				}
				if (numbers[5] == 3) {
					enemy = type3[(int)numbers[2]];
				}
				if (numbers[5] == 4) {
					enemy = type4[(int)numbers[2]];
				}
				if (numbers[5] == 5) {
					enemy = type5[(int)numbers[2]];
				}
				if (numbers[5] == 6) {
					enemy = type6[(int)numbers[2]];
				}
				// Before 30 s of level time, big keeps its previous value. After that, each pick
				// is big with odds of 1 in 9, since the int overload returns 1 to 9 and only 7
				// counts.
				if (numbers[12] > 30) {
					numbers[8] = Random.Range(1, 10);
					if (numbers[8] == 7) {
						big = true;
					}
					if (numbers[8] != 7) {
						big = false;
					}
				}
				// An enemy that is already active ignores Chosen, so a repeat pick adds nothing
				// this tick.
				enemy.SendMessageUpwards("Chosen", big, SendMessageOptions.DontRequireReceiver);
				if (numbers[1] >= 4) {
					numbers[3] = Random.Range(1, numbers[9]);
					numbers[6] = Random.Range(1, 7);
					if (numbers[3] < 2) {
						numbers[3] = 1;
					}
					if (numbers[3] >= 2 && numbers[3] < 3) {
						numbers[3] = 2;
					}
					if (numbers[3] >= 3 && numbers[3] < 4) {
						numbers[3] = 3;
					}
					if (numbers[3] >= 4 && numbers[3] < 5) {
						numbers[3] = 4;
					}
					if (numbers[3] >= 5 && numbers[3] < 6) {
						numbers[3] = 5;
					}
					if (numbers[3] >= 6 && numbers[3] < 7) {
						numbers[3] = 6;
					}
					if (numbers[3] >= 7 && numbers[3] < 8) {
						numbers[3] = 7;
					}
					if (numbers[3] >= 8) {
						numbers[3] = 8;
					}
					if (numbers[6] < 2) {
						numbers[6] = 1;
					}
					if (numbers[6] >= 2 && numbers[6] < 3) {
						numbers[6] = 2;
					}
					if (numbers[6] >= 3 && numbers[6] < 4) {
						numbers[6] = 3;
					}
					if (numbers[6] >= 4 && numbers[6] < 5) {
						numbers[6] = 4;
					}
					if (numbers[6] >= 5 && numbers[6] < 6) {
						numbers[6] = 5;
					}
					if (numbers[6] >= 6) {
						numbers[6] = 6;
					}
					// A second slot equal to the first moves down one, or from 1 up to 2, e.g. 5
					// and 5 become 5 and 4. The type is nudged the same way, so the second pick
					// always differs from the first in both.
					if (numbers[3] == numbers[2]) {
						if (numbers[3] == 1) {
							numbers[3] = 2;
						}
						else if (numbers[3] != 1) {
							numbers[3] -= 1;
						}
					}
					if (numbers[6] == numbers[5]) {
						if (numbers[6] == 1) {
							numbers[6] = 2;
						}
						else if (numbers[6] != 1) {
							numbers[6] -= 1;
						}
					}
					if (numbers[6] == 1) {
						enemy1 = type1[(int)numbers[3]];
					}
					if (numbers[6] == 2) {
						enemy1 = type2[(int)numbers[3]];
					}
					if (numbers[6] == 3) {
						enemy1 = type3[(int)numbers[3]];
					}
					if (numbers[6] == 4) {
						enemy1 = type4[(int)numbers[3]];
					}
					if (numbers[6] == 5) {
						enemy1 = type5[(int)numbers[3]];
					}
					if (numbers[6] == 6) {
						enemy1 = type6[(int)numbers[3]];
					}
					if (numbers[12] > 30) {
						numbers[8] = Random.Range(1, 10);
						if (numbers[8] == 7) {
							big = true;
						}
						if (numbers[8] != 7) {
							big = false;
						}
					}
					enemy1.SendMessageUpwards("Chosen", big, SendMessageOptions.DontRequireReceiver);
				}
				if (numbers[1] >= 7) {
					numbers[4] = Random.Range(1, numbers[9]);
					numbers[7] = Random.Range(1, 7);
					if (numbers[4] < 2) {
						numbers[4] = 1;
					}
					if (numbers[4] >= 2 && numbers[4] < 3) {
						numbers[4] = 2;
					}
					if (numbers[4] >= 3 && numbers[4] < 4) {
						numbers[4] = 3;
					}
					if (numbers[4] >= 4 && numbers[4] < 5) {
						numbers[4] = 4;
					}
					if (numbers[4] >= 5 && numbers[4] < 6) {
						numbers[4] = 5;
					}
					if (numbers[4] >= 6 && numbers[4] < 7) {
						numbers[4] = 6;
					}
					if (numbers[4] >= 7 && numbers[4] < 8) {
						numbers[4] = 7;
					}
					if (numbers[4] >= 8) {
						numbers[4] = 8;
					}
					if (numbers[7] < 2) {
						numbers[7] = 1;
					}
					if (numbers[7] >= 2 && numbers[7] < 3) {
						numbers[7] = 2;
					}
					if (numbers[7] >= 3 && numbers[7] < 4) {
						numbers[7] = 3;
					}
					if (numbers[7] >= 4 && numbers[7] < 5) {
						numbers[7] = 4;
					}
					if (numbers[7] >= 5 && numbers[7] < 6) {
						numbers[7] = 5;
					}
					if (numbers[7] >= 6) {
						numbers[7] = 6;
					}
					// The third pick is nudged against the first, then against the second, so it
					// always differs from the second. It can still match the first, e.g. slots 1,
					// 2 and 1 go 1 → 2 → 1.
					if (numbers[4] == numbers[2]) {
						if (numbers[4] == 1) {
							numbers[4] = 2;
						}
						else if (numbers[4] != 1) {
							numbers[4] -= 1;
						}
					}
					if (numbers[7] == numbers[5]) {
						if (numbers[7] == 1) {
							numbers[7] = 2;
						}
						else if (numbers[7] != 1) {
							numbers[7] -= 1;
						}
					}
					if (numbers[4] == numbers[3]) {
						if (numbers[4] == 1) {
							numbers[4] = 2;
						}
						else if (numbers[4] != 1) {
							numbers[4] -= 1;
						}
					}
					if (numbers[7] == numbers[6]) {
						if (numbers[7] == 1) {
							numbers[7] = 2;
						}
						else if (numbers[7] != 1) {
							numbers[7] -= 1;
						}
					}
					if (numbers[7] == 1) {
						enemy2 = type1[(int)numbers[4]];
					}
					if (numbers[7] == 2) {
						enemy2 = type2[(int)numbers[4]];
					}
					if (numbers[7] == 3) {
						enemy2 = type3[(int)numbers[4]];
					}
					if (numbers[7] == 4) {
						enemy2 = type4[(int)numbers[4]];
					}
					if (numbers[7] == 5) {
						enemy2 = type5[(int)numbers[4]];
					}
					if (numbers[7] == 6) {
						enemy2 = type6[(int)numbers[4]];
					}
					if (numbers[12] > 30) {
						numbers[8] = Random.Range(1, 10);
						if (numbers[8] == 7) {
							big = true;
						}
						if (numbers[8] != 7) {
							big = false;
						}
					}
					enemy2.SendMessageUpwards("Chosen", big, SendMessageOptions.DontRequireReceiver);
				}
				// numbers[10] counts ticks. The first time it is below 8 while cues[1] is clear,
				// numbers[9] is set to 8, whatever its serialized value, and is not set again
				// here.
				numbers[10] += 1;
				if ((!cues[1] && numbers[10] < 8)) {
					numbers[9] = 8;
					cues[1] = true;
				}
				enemy = null;
				enemy1 = null;
				enemy2 = null;
				// The next tick is due two seconds later in level time.
				numbers[0] = numbers[12] + 2;
			}
		}
	}
}
