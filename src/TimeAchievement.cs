using UnityEngine;

/// <summary>
/// On uiroot: counts play time from TimerOn until TimerOff, stopped between Pausecontrol and
/// Resumecontrol, and reports each span's achievement once when the count reaches it.
/// </summary>
[System.Serializable]
public class TimeAchievement : MonoBehaviour {
	public int[] spans;
	public bool[] cues;
	public float myTimer;
	public bool counting;
	public bool paused;
	public float lastTime;

	public virtual void TimerOn(int[] spans) {
		this.spans = spans;
		cues = new bool[spans.Length];
		myTimer = 0;
		counting = true;
	}
	public virtual void Pausecontrol() {
		paused = true;
	}
	public virtual void Resumecontrol() {
		paused = false;
	}
	public virtual void TimerOff() {
		counting = false;
	}
	public virtual void Update() {
		// Real time, so the game's speed-up and slow motion leave the count alone.
		float now = Time.realtimeSinceStartup;
		if (counting && !paused) {
			myTimer += now - lastTime;
			for (int i = 0; i < spans.Length; i++) {
				if (!cues[i] && myTimer >= spans[i]) {
					Social.ReportProgress("ACHIEVEMENT_TIME_" + spans[i], 100, delegate(bool success) {
					});
					cues[i] = true;
				}
			}
		}
		lastTime = now;
	}
}
