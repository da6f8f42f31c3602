/*
 * Keeps the running score, plays a cheer for every 100 points, and on GameOver ranks the final
 * score in a ten-entry table. The table is stored in PlayerPrefs under the keys 1stPlace to
 * 10thPlace. Score adds points to numbers[0] and to the cheer counter numbers[1]. GameOver hides
 * the live counter, finds the rank, sets a texture offset on objects[2], and rewrites the table
 * from that rank downward. GameOver also sets numbers[14], which stops Update from returning the
 * character to Idle.
 */
using UnityEngine;

[System.Serializable]
public class ScoreCounter : MonoBehaviour {
	/// <summary>
	/// Slots: 0 score, 1 points since the last cheer, 2 cheer pending, 3 to 12 stored places 1 to
	/// 10, 13 rank found, 14 game over.
	/// </summary>
	public float[] numbers;
	public TextMesh[] texts;
	public GameObject[] objects;
	public Material placementMat;
	public virtual void GameOver() {
		numbers[14] = 1;
		// The final score goes to texts[1]; the running display texts[0] is hidden below.
		texts[1].text = string.Empty + numbers[0];
		PlayerPrefs.SetFloat("CurrentScore", numbers[0]);
		texts[0].gameObject.renderer.enabled = false;
		// Missing keys read as 0, so any positive score beats an empty place.
		numbers[3] = PlayerPrefs.GetFloat("1stPlace", 0);
		numbers[4] = PlayerPrefs.GetFloat("2ndPlace", 0);
		numbers[5] = PlayerPrefs.GetFloat("3rdPlace", 0);
		numbers[6] = PlayerPrefs.GetFloat("4thPlace", 0);
		numbers[7] = PlayerPrefs.GetFloat("5thPlace", 0);
		numbers[8] = PlayerPrefs.GetFloat("6thPlace", 0);
		numbers[9] = PlayerPrefs.GetFloat("7thPlace", 0);
		numbers[10] = PlayerPrefs.GetFloat("8thPlace", 0);
		numbers[11] = PlayerPrefs.GetFloat("9thPlace", 0);
		numbers[12] = PlayerPrefs.GetFloat("10thPlace", 0);
		// This offset applies only to a score below the stored 10th place. A score equal to 10th
		// matches neither this test nor the next.
		if (!(numbers[0] >= numbers[12]))
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0));
		// Checks run from 10th up to 1st. Each strictly-greater test overwrites the one before, so
		// the highest place beaten wins. Example: with 1st at 500 and 2nd at 300, a score of 400
		// beats 2nd but not 1st, giving rank 2.
		if (!(numbers[0] <= numbers[12])) {
			numbers[13] = 10;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.5714284f));
		}
		if (!(numbers[0] <= numbers[11])) {
			numbers[13] = 9;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.71428555f));
		}
		if (!(numbers[0] <= numbers[10])) {
			numbers[13] = 8;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.8571426f));
		}
		if (!(numbers[0] <= numbers[9])) {
			numbers[13] = 7;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.01f));
		}
		if (!(numbers[0] <= numbers[8])) {
			numbers[13] = 6;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.1428571f));
		}
		if (!(numbers[0] <= numbers[7])) {
			numbers[13] = 5;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.2857142f));
		}
		if (!(numbers[0] <= numbers[6])) {
			numbers[13] = 4;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.4285713f));
		}
		if (!(numbers[0] <= numbers[5])) {
			numbers[13] = 3;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.5714284f));
		}
		if (!(numbers[0] <= numbers[4])) {
			numbers[13] = 2;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.71428555f));
		}
		if (!(numbers[0] <= numbers[3])) {
			numbers[13] = 1;
			objects[2].renderer.material.SetTextureOffset("_MainTex", new Vector2(0, 0.8571426f));
		}
		// The new score takes the found place, and each lower place takes the old value one place
		// above, read from the copies loaded before any write. The old 10th drops out.
		if (numbers[13] == 1) {
			PlayerPrefs.SetFloat("1stPlace", numbers[0]);
			PlayerPrefs.SetFloat("2ndPlace", numbers[3]);
			PlayerPrefs.SetFloat("3rdPlace", numbers[4]);
			PlayerPrefs.SetFloat("4thPlace", numbers[5]);
			PlayerPrefs.SetFloat("5thPlace", numbers[6]);
			PlayerPrefs.SetFloat("6thPlace", numbers[7]);
			PlayerPrefs.SetFloat("7thPlace", numbers[8]);
			PlayerPrefs.SetFloat("8thPlace", numbers[9]);
			PlayerPrefs.SetFloat("9thPlace", numbers[10]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 2) {
			PlayerPrefs.SetFloat("2ndPlace", numbers[0]);
			PlayerPrefs.SetFloat("3rdPlace", numbers[4]);
			PlayerPrefs.SetFloat("4thPlace", numbers[5]);
			PlayerPrefs.SetFloat("5thPlace", numbers[6]);
			PlayerPrefs.SetFloat("6thPlace", numbers[7]);
			PlayerPrefs.SetFloat("7thPlace", numbers[8]);
			PlayerPrefs.SetFloat("8thPlace", numbers[9]);
			PlayerPrefs.SetFloat("9thPlace", numbers[10]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 3) {
			PlayerPrefs.SetFloat("3rdPlace", numbers[0]);
			PlayerPrefs.SetFloat("4thPlace", numbers[5]);
			PlayerPrefs.SetFloat("5thPlace", numbers[6]);
			PlayerPrefs.SetFloat("6thPlace", numbers[7]);
			PlayerPrefs.SetFloat("7thPlace", numbers[8]);
			PlayerPrefs.SetFloat("8thPlace", numbers[9]);
			PlayerPrefs.SetFloat("9thPlace", numbers[10]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 4) {
			PlayerPrefs.SetFloat("4thPlace", numbers[0]);
			PlayerPrefs.SetFloat("5thPlace", numbers[6]);
			PlayerPrefs.SetFloat("6thPlace", numbers[7]);
			PlayerPrefs.SetFloat("7thPlace", numbers[8]);
			PlayerPrefs.SetFloat("8thPlace", numbers[9]);
			PlayerPrefs.SetFloat("9thPlace", numbers[10]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 5) {
			PlayerPrefs.SetFloat("5thPlace", numbers[0]);
			PlayerPrefs.SetFloat("6thPlace", numbers[7]);
			PlayerPrefs.SetFloat("7thPlace", numbers[8]);
			PlayerPrefs.SetFloat("8thPlace", numbers[9]);
			PlayerPrefs.SetFloat("9thPlace", numbers[10]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 6) {
			PlayerPrefs.SetFloat("6thPlace", numbers[0]);
			PlayerPrefs.SetFloat("7thPlace", numbers[8]);
			PlayerPrefs.SetFloat("8thPlace", numbers[9]);
			PlayerPrefs.SetFloat("9thPlace", numbers[10]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 7) {
			PlayerPrefs.SetFloat("7thPlace", numbers[0]);
			PlayerPrefs.SetFloat("8thPlace", numbers[9]);
			PlayerPrefs.SetFloat("9thPlace", numbers[10]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 8) {
			PlayerPrefs.SetFloat("8thPlace", numbers[0]);
			PlayerPrefs.SetFloat("9thPlace", numbers[10]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 9) {
			PlayerPrefs.SetFloat("9thPlace", numbers[0]);
			PlayerPrefs.SetFloat("10thPlace", numbers[11]);
		}
		if (numbers[13] == 10)
			PlayerPrefs.SetFloat("10thPlace", numbers[0]);
	}
	/// <summary>
	/// Example: with numbers[1] at 90, Score(15) makes it 105. That triggers the cheer and resets
	/// the counter to 0, dropping the extra 5.
	/// </summary>
	public virtual void Score(float points) {
		numbers[0] = numbers[0] + points;
		numbers[1] = numbers[1] + points;
		texts[0].text = (string.Empty + numbers[0]) + string.Empty;
		if (!(numbers[1] < 100)) {
			objects[0].animation.CrossFade("Cheer");
			objects[1].audio.pitch = 2;
			objects[1].audio.Play();
			numbers[2] = 1;
			numbers[1] = 0;
		}
	}
	
	public virtual void Update() {
		// Returns to Idle only after a cheer, once no Cheer, Death or Attack animation is playing
		// and the game is not over.
		if (numbers[2] == 1 && numbers[14] == 0 && !objects[0].animation.IsPlaying("Cheer") && !objects[0].animation.IsPlaying("Death") && !objects[0].animation.IsPlaying("Attack")) {
			objects[0].animation.Play("Idle");
			numbers[2] = 0;
		}
	}
}
