/*
 * Plays a splash sequence on level time, then loads level 1. With cues[1] set it fades objects[0]
 * out, waits while numbers[1] climbs to 3 in 0.5 steps, then fades objects[1] in and loads the
 * level once that alpha reaches 1.
 */
using UnityEngine;

public class LogoAnimation: MonoBehaviour {

	public GameObject[] objects;
	public float[] numbers;
	public bool[] cues;

	public virtual void Update () {
		numbers[0] = Time.timeSinceLevelLoad;
		if (cues[1]) {
			if (numbers[0] > numbers[1]) {
				// Each step lowers alpha by 0.02 and moves the deadline 0.008 s, with at most one
				// step per frame, so a fade from alpha 1 takes 50 steps.
				numbers[2] -= .02f;
				var color = objects[0].renderer.material.color;
				color.a = numbers[2];
				objects[0].renderer.material.color = color;
				numbers[1] += .008f;
			}
			if (numbers[2] <= 0) {
				numbers[1] = 0;
				cues[2] = true;
				cues[1] = false;
			}
		}
		if (cues[2]) {
			if (numbers[0] > numbers[1]) {
				numbers[1] += .5f;
			}
			if (numbers[1] >= 3) {
				cues[3] = true;
				cues[2] = false;
			}
		}
		if (cues[3]) {
			if (numbers[0] > numbers[4]) {
				numbers[3] += .02f;
				var color = objects[1].renderer.material.color;
				color.a = numbers[3];
				objects[1].renderer.material.color = color;
				numbers[4] += .02f;
			}
			if (numbers[3] >= 1) {
				Application.LoadLevel(1);
			}
		}
	}
}
