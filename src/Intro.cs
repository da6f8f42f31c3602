/*
 * Runs a timed intro sequence off the level clock: each frame Update copies the time since level
 * load into numbers[2] and compares it with fixed thresholds and with next-step times kept in
 * other slots of numbers. Boolean cues switch effects on and off; several are set and cleared by
 * time windows later in the same method, while others are only ever cleared and act as one-shot
 * guards. Active effects step the material alpha of objects in gameobjects by fixed amounts, play
 * sounds, and toggle renderers, colliders and particle emitters. A tap on one object's collider,
 * or setting cues[21], sets the time scale to 10 so the scaled clock runs through the sequence
 * faster. At 14 s the script sends messages to other objects, destroys most intro objects and then
 * its own object.
 */
using System;
[System.Serializable]
public class Intro : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Only element 0 is used: it starts emitting in the 4–5 s window, stops in the 7.1–8.1 s
	/// window, and is destroyed with the cues[0] cleanup.
	/// </summary>
	public UnityEngine.ParticleEmitter[] particles;
	/// <summary>
	/// Slot 2 is the clock; 0, 1 and 3–10 are next-step times for the fade effects; 11 and 12 hold
	/// the two random picks made at 13.5 s.
	/// </summary>
	public float[] numbers;
	/// <summary>
	/// Index groups matter: 42–44 and 45–47 are renderers chosen by the random picks, 48–50 and
	/// 51–53 their colliders, and 67 is the tappable skip object.
	/// </summary>
	public UnityEngine.GameObject[] gameobjects;
	/// <summary>
	/// Cues 10–19, 22 and 23 are only ever cleared here, so their steps run only if they start
	/// true; cue 20 marks an active fast-forward, and cue 21 requests one.
	/// </summary>
	public bool[] cues;
	/// <summary>
	/// Resets the time scale to 1 so a scale left at another value does not carry into the intro.
	/// </summary>
	public virtual void Start ()
	{
		UnityEngine.Time.timeScale = 1.0F;
	}
	public virtual void Update ()
	{
		// timeSinceLevelLoad is scaled time, so at time scale 10 every threshold below arrives ten
		// times sooner in real time.
		numbers[2] = UnityEngine.Time.timeSinceLevelLoad;
		// Only touches in their Began phase count, and only while no fast-forward is active, so
		// holding or dragging a finger cannot trigger a second skip.
		for (int i = 0; i < UnityEngine.Input.touchCount; ++ i) {
			if (UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began && cues[20] == false) {
				UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(i).position);
				UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit();
				// Collider.Raycast tests this one collider alone, so other objects in front of it
				// do not block the tap; the ray is cut off at 9000 units.
				if(gameobjects[67].collider.Raycast(ray, out hit, 9000.0F)){
					// Disabling the collider and hiding the renderer keeps the object from being
					// tapped again; cue 20 lets the 12 s step restore the time scale.
					gameobjects[67].collider.enabled = false;
					gameobjects[67].renderer.enabled = false;
					UnityEngine.Time.timeScale = 10.0F;
					cues[20] = true;
					print ("fastforward");
				}
			}
		}
		// Same skip as a tap, but triggered by the flag; clearing cue 21 makes it act once per
		// request.
		if (cues[21]) {
			gameobjects[67].collider.enabled = false;
			gameobjects[67].renderer.enabled = false;
			UnityEngine.Time.timeScale = 10.0F;
			cues[20] = true;
			cues[21] = false;
			print ("fastforwarhhd");
		}
		// Final cross-fade. Each step fades some objects out and others in; before 12 s a step
		// runs each time the clock passes numbers[0], but from 12 s that slot is pinned to the
		// clock every frame, so a step runs on every frame.
		if (cues[0]) {
			if (numbers[2] >= numbers[0]) {
				// Alpha is read, changed and written back through a Color copy because
				// material.color returns a struct; for example gameobjects[1] rising by 0.02 goes
				// from 0 to 1 in 50 steps.
				float wr = gameobjects[0].renderer.material.color.a - 0.012F;
				UnityEngine.Color objectColor73 = gameobjects[0].renderer.material.color;
				float fadeAmount74 = wr;
				objectColor73.a = fadeAmount74;
				gameobjects[0].renderer.material.color = objectColor73;
				float wc = gameobjects[1].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor75 = gameobjects[1].renderer.material.color;
				float fadeAmount76 = wc;
				objectColor75.a = fadeAmount76;
				gameobjects[1].renderer.material.color = objectColor75;
				float wh = gameobjects[2].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor77 = gameobjects[2].renderer.material.color;
				float fadeAmount78 = wh;
				objectColor77.a = fadeAmount78;
				gameobjects[2].renderer.material.color = objectColor77;
				// Objects 18 and 19 rise by only 0.003, so they need about 333 steps to go from 0
				// to 1, far slower than the others here.
				float ps = gameobjects[17].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor79 = gameobjects[17].renderer.material.color;
				float fadeAmount80 = ps;
				objectColor79.a = fadeAmount80;
				gameobjects[17].renderer.material.color = objectColor79;
				float tv = gameobjects[18].renderer.material.color.a + 0.003F;
				UnityEngine.Color objectColor81 = gameobjects[18].renderer.material.color;
				float fadeAmount82 = tv;
				objectColor81.a = fadeAmount82;
				gameobjects[18].renderer.material.color = objectColor81;
				float t = gameobjects[19].renderer.material.color.a + 0.003F;
				UnityEngine.Color objectColor83 = gameobjects[19].renderer.material.color;
				float fadeAmount84 = t;
				objectColor83.a = fadeAmount84;
				gameobjects[19].renderer.material.color = objectColor83;
				float ac = gameobjects[54].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor85 = gameobjects[54].renderer.material.color;
				float fadeAmount86 = ac;
				objectColor85.a = fadeAmount86;
				gameobjects[54].renderer.material.color = objectColor85;
				float ax = gameobjects[55].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor87 = gameobjects[55].renderer.material.color;
				float fadeAmount88 = ax;
				objectColor87.a = fadeAmount88;
				gameobjects[55].renderer.material.color = objectColor87;
				float ai = gameobjects[56].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor89 = gameobjects[56].renderer.material.color;
				float fadeAmount90 = ai;
				objectColor89.a = fadeAmount90;
				gameobjects[56].renderer.material.color = objectColor89;
				float bk = gameobjects[57].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor91 = gameobjects[57].renderer.material.color;
				float fadeAmount92 = bk;
				objectColor91.a = fadeAmount92;
				gameobjects[57].renderer.material.color = objectColor91;
				float bm = gameobjects[58].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor93 = gameobjects[58].renderer.material.color;
				float fadeAmount94 = bm;
				objectColor93.a = fadeAmount94;
				gameobjects[58].renderer.material.color = objectColor93;
				float bo = gameobjects[59].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor95 = gameobjects[59].renderer.material.color;
				float fadeAmount96 = bo;
				objectColor95.a = fadeAmount96;
				gameobjects[59].renderer.material.color = objectColor95;
				float bq = gameobjects[61].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor97 = gameobjects[61].renderer.material.color;
				float fadeAmount98 = bq;
				objectColor97.a = fadeAmount98;
				gameobjects[61].renderer.material.color = objectColor97;
				float br = gameobjects[62].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor99 = gameobjects[62].renderer.material.color;
				float fadeAmount100 = br;
				objectColor99.a = fadeAmount100;
				gameobjects[62].renderer.material.color = objectColor99;
				float bs = gameobjects[63].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor101 = gameobjects[63].renderer.material.color;
				float fadeAmount102 = bs;
				objectColor101.a = fadeAmount102;
				gameobjects[63].renderer.material.color = objectColor101;
				float bt = gameobjects[64].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor103 = gameobjects[64].renderer.material.color;
				float fadeAmount104 = bt;
				objectColor103.a = fadeAmount104;
				gameobjects[64].renderer.material.color = objectColor103;
				float dv = gameobjects[65].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor105 = gameobjects[65].renderer.material.color;
				float fadeAmount106 = dv;
				objectColor105.a = fadeAmount106;
				gameobjects[65].renderer.material.color = objectColor105;
				float ew = gameobjects[66].renderer.material.color.a - 0.02F;
				UnityEngine.Color objectColor107 = gameobjects[66].renderer.material.color;
				float fadeAmount108 = ew;
				objectColor107.a = fadeAmount108;
				gameobjects[66].renderer.material.color = objectColor107;
				// The skip object fades fastest, by 0.03, reaching 0 from 1 in about 34 steps.
				float er = gameobjects[67].renderer.material.color.a - 0.03F;
				UnityEngine.Color objectColor109 = gameobjects[67].renderer.material.color;
				float fadeAmount110 = er;
				objectColor109.a = fadeAmount110;
				gameobjects[67].renderer.material.color = objectColor109;
				// The next-step time is advanced by a fixed 0.1 from its old value, not from the
				// clock, so after a late frame the step repeats each frame until it catches up.
				numbers[0] = numbers[0] + 0.1F;
				if (gameobjects[1].renderer.material.color.a >= 255) {
					UnityEngine.Object.Destroy(gameobjects[2]);
					UnityEngine.Object.Destroy(gameobjects[3]);
					UnityEngine.Object.Destroy(particles[0].gameObject);
					cues[0] = false;
				}
			}
		}
		// Reveal of the play screen. From 13.5 s numbers[1] is pinned to the clock every frame, so
		// each frame after that runs one step.
		if (cues[1]) {
			if (numbers[2] >= numbers[1]) {
				float wa = gameobjects[5].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor111 = gameobjects[5].renderer.material.color;
				float fadeAmount112 = wa;
				objectColor111.a = fadeAmount112;
				gameobjects[5].renderer.material.color = objectColor111;
				float ws = gameobjects[6].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor113 = gameobjects[6].renderer.material.color;
				float fadeAmount114 = ws;
				objectColor113.a = fadeAmount114;
				gameobjects[6].renderer.material.color = objectColor113;
				float wt = gameobjects[7].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor115 = gameobjects[7].renderer.material.color;
				float fadeAmount116 = wt;
				objectColor115.a = fadeAmount116;
				gameobjects[7].renderer.material.color = objectColor115;
				float wu = gameobjects[8].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor117 = gameobjects[8].renderer.material.color;
				float fadeAmount118 = wu;
				objectColor117.a = fadeAmount118;
				gameobjects[8].renderer.material.color = objectColor117;
				float wv = gameobjects[9].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor119 = gameobjects[9].renderer.material.color;
				float fadeAmount120 = wv;
				objectColor119.a = fadeAmount120;
				gameobjects[9].renderer.material.color = objectColor119;
				float ww = gameobjects[10].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor121 = gameobjects[10].renderer.material.color;
				float fadeAmount122 = ww;
				objectColor121.a = fadeAmount122;
				gameobjects[10].renderer.material.color = objectColor121;
				float wx = gameobjects[21].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor123 = gameobjects[21].renderer.material.color;
				float fadeAmount124 = wx;
				objectColor123.a = fadeAmount124;
				gameobjects[21].renderer.material.color = objectColor123;
				float wy = gameobjects[22].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor125 = gameobjects[22].renderer.material.color;
				float fadeAmount126 = wy;
				objectColor125.a = fadeAmount126;
				gameobjects[22].renderer.material.color = objectColor125;
				float wz = gameobjects[23].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor127 = gameobjects[23].renderer.material.color;
				float fadeAmount128 = wz;
				objectColor127.a = fadeAmount128;
				gameobjects[23].renderer.material.color = objectColor127;
				float xa = gameobjects[24].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor129 = gameobjects[24].renderer.material.color;
				float fadeAmount130 = xa;
				objectColor129.a = fadeAmount130;
				gameobjects[24].renderer.material.color = objectColor129;
				float xb = gameobjects[25].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor131 = gameobjects[25].renderer.material.color;
				float fadeAmount132 = xb;
				objectColor131.a = fadeAmount132;
				gameobjects[25].renderer.material.color = objectColor131;
				float xc = gameobjects[26].renderer.material.color.a + 0.02F;
				UnityEngine.Color objectColor133 = gameobjects[26].renderer.material.color;
				float fadeAmount134 = xc;
				objectColor133.a = fadeAmount134;
				gameobjects[26].renderer.material.color = objectColor133;
				// Objects 27 and 69 rise by 0.045 and reach 1 from 0 in 23 steps, against 50 steps
				// at 0.02 and about 84 at 0.012 for objects 78–83.
				float xd = gameobjects[27].renderer.material.color.a + 0.045F;
				UnityEngine.Color objectColor135 = gameobjects[27].renderer.material.color;
				float fadeAmount136 = xd;
				objectColor135.a = fadeAmount136;
				gameobjects[27].renderer.material.color = objectColor135;
				float xm = gameobjects[69].renderer.material.color.a + 0.045F;
				UnityEngine.Color objectColor137 = gameobjects[69].renderer.material.color;
				float fadeAmount138 = xm;
				objectColor137.a = fadeAmount138;
				gameobjects[69].renderer.material.color = objectColor137;
				float xv = gameobjects[78].renderer.material.color.a + 0.012F;
				UnityEngine.Color objectColor139 = gameobjects[78].renderer.material.color;
				float fadeAmount140 = xv;
				objectColor139.a = fadeAmount140;
				gameobjects[78].renderer.material.color = objectColor139;
				float yf = gameobjects[79].renderer.material.color.a + 0.012F;
				UnityEngine.Color objectColor141 = gameobjects[79].renderer.material.color;
				float fadeAmount142 = yf;
				objectColor141.a = fadeAmount142;
				gameobjects[79].renderer.material.color = objectColor141;
				float yp = gameobjects[80].renderer.material.color.a + 0.012F;
				UnityEngine.Color objectColor143 = gameobjects[80].renderer.material.color;
				float fadeAmount144 = yp;
				objectColor143.a = fadeAmount144;
				gameobjects[80].renderer.material.color = objectColor143;
				float yz = gameobjects[81].renderer.material.color.a + 0.012F;
				UnityEngine.Color objectColor145 = gameobjects[81].renderer.material.color;
				float fadeAmount146 = yz;
				objectColor145.a = fadeAmount146;
				gameobjects[81].renderer.material.color = objectColor145;
				float zj = gameobjects[82].renderer.material.color.a + 0.012F;
				UnityEngine.Color objectColor147 = gameobjects[82].renderer.material.color;
				float fadeAmount148 = zj;
				objectColor147.a = fadeAmount148;
				gameobjects[82].renderer.material.color = objectColor147;
				float zu = gameobjects[83].renderer.material.color.a + 0.012F;
				UnityEngine.Color objectColor149 = gameobjects[83].renderer.material.color;
				float fadeAmount150 = zu;
				objectColor149.a = fadeAmount150;
				gameobjects[83].renderer.material.color = objectColor149;
				// Re-enabled on every step, so object 69 is tappable once the reveal is running.
				gameobjects[69].collider.enabled = true;
				numbers[1] = numbers[1] + 0.1F;
			}
		}
		if (cues[10]) {
			// Each cue plays its sound once, inside a short window, and then clears its flag. The
			// windows between 5.1 and 6.2 s are staggered so the sounds and reveals happen in
			// sequence; the last three, narrower than a fast-forwarded frame (about 0.17 s), have
			// no end, so a skip cannot step over them.
			if (numbers[2] >= 5.1F && numbers[2] <= 5.3F) {
				gameobjects[32].audio.Play();
				gameobjects[54].renderer.enabled = true;
				cues[10] = false;
			}
		}
		if (cues[11]) {
			if (numbers[2] >= 5.32F && numbers[2] <= 5.52F) {
				gameobjects[33].audio.Play();
				gameobjects[55].renderer.enabled = true;
				cues[11] = false;
			}
		}
		if (cues[12]) {
			if (numbers[2] >= 5.535F && numbers[2] <= 5.73F) {
				gameobjects[34].audio.Play();
				gameobjects[56].renderer.enabled = true;
				cues[12] = false;
			}
		}
		if (cues[13]) {
			if (numbers[2] >= 5.75F) {
				gameobjects[35].audio.Play();
				gameobjects[57].renderer.enabled = true;
				cues[13] = false;
			}
		}
		if (cues[14]) {
			if (numbers[2] >= 5.9F) {
				gameobjects[36].audio.Play();
				gameobjects[58].renderer.enabled = true;
				cues[14] = false;
			}
		}
		if (cues[15]) {
			if (numbers[2] >= 6.05F) {
				gameobjects[37].audio.Play();
				gameobjects[59].renderer.enabled = true;
				cues[15] = false;
			}
		}
		if (cues[16]) {
			// Starts the emitter on object 60; the 8.5–9.5 s window stops it again.
			if (numbers[2] >= 7.4F && numbers[2] <= 7.75F) {
				gameobjects[38].audio.Play();
				gameobjects[60].particleEmitter.emit = true;
				cues[16] = false;
			}
		}
		if (cues[17]) {
			// PlayDelayed takes seconds, so object 39's sound starts 0.1 s after object 40's;
			// object 40's sound is stopped at 14 s.
			if (numbers[2] >= 4F && numbers[2] <= 4.3F) {
				gameobjects[39].audio.PlayDelayed(0.1F);
				gameobjects[40].audio.Play();
				cues[17] = false;
			}
		}
		if (cues[18]) {
			// Single sound at about 11.2 s with no visual change.
			if (numbers[2] >= 11.2F && numbers[2] <= 11.4F) {
				gameobjects[41].audio.Play();
				cues[18] = false;
			}
		}
		// Cues 2–9 form pairs per object (28, 29, 30, 31): the even cue raises alpha by 0.15, the
		// odd cue lowers it by 0.25. The next time is set from the current clock plus 0.1, so a
		// late frame never causes catch-up steps; rising from 0 passes 1 after 7 steps (0.7 s).
		if (cues[2]) {
			if (numbers[2] >= numbers[3]) {
				float yq = gameobjects[28].renderer.material.color.a + 0.15F;
				UnityEngine.Color objectColor151 = gameobjects[28].renderer.material.color;
				float fadeAmount152 = yq;
				objectColor151.a = fadeAmount152;
				gameobjects[28].renderer.material.color = objectColor151;
				numbers[3] = numbers[2] + 0.1F;
			}
		}
		if (cues[3]) {
			if (numbers[2] >= numbers[4]) {
				// Lowering by 0.25 takes an alpha of 1 to 0 in 4 steps, about 0.4 s.
				float zs = gameobjects[28].renderer.material.color.a - 0.25F;
				UnityEngine.Color objectColor153 = gameobjects[28].renderer.material.color;
				float fadeAmount154 = zs;
				objectColor153.a = fadeAmount154;
				gameobjects[28].renderer.material.color = objectColor153;
				numbers[4] = numbers[2] + 0.1F;
			}
		}
		if (cues[4]) {
			if (numbers[2] >= numbers[5]) {
				float au = gameobjects[29].renderer.material.color.a + 0.15F;
				UnityEngine.Color objectColor155 = gameobjects[29].renderer.material.color;
				float fadeAmount156 = au;
				objectColor155.a = fadeAmount156;
				gameobjects[29].renderer.material.color = objectColor155;
				numbers[5] = numbers[2] + 0.1F;
			}
		}
		if (cues[5]) {
			if (numbers[2] >= numbers[6]) {
				float aw = gameobjects[29].renderer.material.color.a - 0.25F;
				UnityEngine.Color objectColor157 = gameobjects[29].renderer.material.color;
				float fadeAmount158 = aw;
				objectColor157.a = fadeAmount158;
				gameobjects[29].renderer.material.color = objectColor157;
				numbers[6] = numbers[2] + 0.1F;
			}
		}
		if (cues[6]) {
			if (numbers[2] >= numbers[7]) {
				float ay = gameobjects[30].renderer.material.color.a + 0.15F;
				UnityEngine.Color objectColor159 = gameobjects[30].renderer.material.color;
				float fadeAmount160 = ay;
				objectColor159.a = fadeAmount160;
				gameobjects[30].renderer.material.color = objectColor159;
				numbers[7] = numbers[2] + 0.1F;
			}
		}
		if (cues[7]) {
			if (numbers[2] >= numbers[8]) {
				float az = gameobjects[30].renderer.material.color.a - 0.25F;
				UnityEngine.Color objectColor161 = gameobjects[30].renderer.material.color;
				float fadeAmount162 = az;
				objectColor161.a = fadeAmount162;
				gameobjects[30].renderer.material.color = objectColor161;
				numbers[8] = numbers[2] + 0.1F;
			}
		}
		if (cues[8]) {
			if (numbers[2] >= numbers[9]) {
				float ba = gameobjects[31].renderer.material.color.a + 0.15F;
				UnityEngine.Color objectColor163 = gameobjects[31].renderer.material.color;
				float fadeAmount164 = ba;
				objectColor163.a = fadeAmount164;
				gameobjects[31].renderer.material.color = objectColor163;
				numbers[9] = numbers[2] + 0.1F;
			}
		}
		if (cues[9]) {
			if (numbers[2] >= numbers[10]) {
				float bb = gameobjects[31].renderer.material.color.a - 0.25F;
				UnityEngine.Color objectColor165 = gameobjects[31].renderer.material.color;
				float fadeAmount166 = bb;
				objectColor165.a = fadeAmount166;
				gameobjects[31].renderer.material.color = objectColor165;
				numbers[10] = numbers[2] + 0.1F;
			}
		}
		// Windows are tested every frame, so each flag is rewritten on every frame inside its
		// window. Each window turns the previous cue off and the next on, e.g. cue 2 stays on from
		// 1 s until the 2.5 s window hands over to cue 3.
		if (numbers[2] >= 1 && numbers[2] <= 2) {
			cues[2] = true;
		}
		if (numbers[2] >= 2.5F && numbers[2] <= 3.5F) {
			// The Idle clip is queued to start once the other playing animations complete, fading
			// in over 0.3 s; it is queued again on every frame of this window.
			gameobjects[4].animation.CrossFadeQueued("Idle", 0.3F, UnityEngine.QueueMode.CompleteOthers);
			cues[2] = false;
			cues[3] = true;
		}
		if (numbers[2] >= 4 && numbers[2] <= 5) {
			// Starts particles[0], which keeps emitting until the 7.1–8.1 s window.
			particles[0].emit = true;
			cues[3] = false;
			cues[4] = true;
		}
		if (numbers[2] >= 5.5F && numbers[2] <= 6.5F) {
			cues[4] = false;
			cues[5] = true;
		}
		if (numbers[2] >= 7.1F && numbers[2] <= 8.1F) {
			particles[0].emit = false;
			cues[5] = false;
			cues[6] = true;
		}
		if (numbers[2] >= 8.5F && numbers[2] <= 9.5F) {
			// Stops the emitter that cue 16 started at about 7.4 s.
			gameobjects[60].particleEmitter.emit = false;
			cues[6] = false;
			cues[7] = true;
		}
		if (numbers[2] >= 10 && numbers[2] <= 11.5F) {
			cues[7] = false;
			cues[8] = true;
		}
		// Runs on every frame from 12 s on. It ends any fast-forward once, switches object 31 from
		// fading in to fading out, and starts the cues[0] cross-fade. Pinning numbers[0] to the
		// clock is what makes that fade step on every frame.
		if (numbers[2] >= 12) {
			if (cues[20]) {
				UnityEngine.Time.timeScale = 1.0F;
				cues[20] = false;
			}
			gameobjects[67].collider.enabled = false;
			cues[8] = false;
			cues[9] = true;
			numbers[0] = numbers[2];
			gameobjects[1].renderer.enabled = true;
			gameobjects[2].renderer.enabled = false;
			gameobjects[3].renderer.enabled = false;
			gameobjects[76].transform.localPosition = new UnityEngine.Vector3(-17.30454F, -3.403379F, -0.5077004F);
			gameobjects[77].transform.localPosition = new UnityEngine.Vector3(1.950826F, -0.04210472F, -6.935434F);
			UnityEngine.Object.Destroy(gameobjects[28]);
			UnityEngine.Object.Destroy(gameobjects[29]);
			UnityEngine.Object.Destroy(gameobjects[30]);
			cues[0] = true;
		}
		// From 13.5 s cue 1 stays on and numbers[1] follows the clock; cue 19 limits the random
		// choice to the first frame that gets here.
		if (numbers[2] >= 13.5F) {
			numbers[1] = numbers[2];
			if (cues[19]) {
				// The integer form of Random.Range excludes its upper bound, so each roll is 1–8
				// and maps to 1 (rolls 1–3), 2 (4–6) or 3 (7–8), weighted 3/8, 3/8 and 2/8.
				numbers[11] = UnityEngine.Random.Range(1, 9);
				numbers[12] = UnityEngine.Random.Range(1, 9);
				if (numbers[11] <= 3) {
					numbers[11] = 1;
				}
				if (numbers[11] > 3 && numbers[11] <= 6) {
					numbers[11] = 2;
				}
				if (numbers[11] > 6) {
					numbers[11] = 3;
				}
				if (numbers[12] <= 3) {
					numbers[12] = 1;
				}
				if (numbers[12] > 3 && numbers[12] <= 6) {
					numbers[12] = 2;
				}
				if (numbers[12] > 6) {
					numbers[12] = 3;
				}
				// The same pick selects a renderer and its collider; for example numbers[11] = 2
				// and numbers[12] = 3 show objects 43 and 47 and enable the colliders of 49 and
				// 53.
				gameobjects[(int)(numbers[11] + 41)].renderer.enabled = true;
				gameobjects[(int)(numbers[12] + 44)].renderer.enabled = true;
				gameobjects[(int)(numbers[11] + 47)].collider.enabled = true;
				gameobjects[(int)(numbers[12] + 50)].collider.enabled = true;
			}
			cues[19] = false;
			cues[1] = true;
		}
		// Sets the time scale to 1 once, even when no tap skip was active, then calls any Intro
		// method on objects 70 and 71 or their ancestors; DontRequireReceiver avoids an error when
		// none has one.
		if (numbers[2] >= 13.6F) {
			if (cues[22]) {
				UnityEngine.Time.timeScale = 1.0F;
				gameobjects[70].SendMessageUpwards("Intro", UnityEngine.SendMessageOptions.DontRequireReceiver);
				gameobjects[71].SendMessageUpwards("Intro", UnityEngine.SendMessageOptions.DontRequireReceiver);
				cues[22] = false;
			}
		}
		// Second pair of Intro messages, 0.2 s after the first, guarded by cue 23 so it is sent
		// once.
		if (numbers[2] >= 13.8F) {
			if (cues[23]) {
				gameobjects[72].SendMessageUpwards("Intro", UnityEngine.SendMessageOptions.DontRequireReceiver);
				gameobjects[73].SendMessageUpwards("Intro", UnityEngine.SendMessageOptions.DontRequireReceiver);
				cues[23] = false;
			}
		}
		// Destroying this script's own object at the end of the block means these steps run in a
		// single frame. Objects not destroyed here, such as 1, 5–16 and the revealed ones, stay in
		// the scene.
		if (numbers[2] >= 14F) {
			gameobjects[74].SendMessageUpwards("Intro", UnityEngine.SendMessageOptions.DontRequireReceiver);
			gameobjects[75].SendMessageUpwards("Intro", UnityEngine.SendMessageOptions.DontRequireReceiver);
			gameobjects[11].renderer.enabled = true;
			gameobjects[12].renderer.enabled = true;
			gameobjects[13].renderer.enabled = true;
			gameobjects[14].renderer.enabled = true;
			gameobjects[15].renderer.enabled = true;
			gameobjects[16].renderer.enabled = true;
			gameobjects[16].renderer.enabled = true;
			// Stops the object 40 sound started by cue 17 at 4 s.
			gameobjects[40].audio.Stop();
			print ("play again2 ");
			// Calls any Begin method on object 20 or its ancestors.
			gameobjects[20].SendMessageUpwards("Begin", UnityEngine.SendMessageOptions.DontRequireReceiver);
			UnityEngine.Object.Destroy(gameobjects[0]);
			UnityEngine.Object.Destroy(gameobjects[2]);
			UnityEngine.Object.Destroy(gameobjects[3]);
			UnityEngine.Object.Destroy(gameobjects[17]);
			UnityEngine.Object.Destroy(gameobjects[31]);
			UnityEngine.Object.Destroy(gameobjects[32]);
			UnityEngine.Object.Destroy(gameobjects[33]);
			UnityEngine.Object.Destroy(gameobjects[34]);
			UnityEngine.Object.Destroy(gameobjects[35]);
			UnityEngine.Object.Destroy(gameobjects[36]);
			UnityEngine.Object.Destroy(gameobjects[37]);
			UnityEngine.Object.Destroy(gameobjects[38]);
			UnityEngine.Object.Destroy(gameobjects[39]);
			UnityEngine.Object.Destroy(gameobjects[67]);
			// After this frame Update is no longer called, so the intro runs only once per level
			// load.
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
