/*
 * Runs one timed throwing round. Start resets the shared Global flags, shows a start image, then
 * spawns one copy of the prefab named by Global.game_obj. A finished swipe or mouse drag goes to
 * doAction, which launches that copy and raises Global.isrec; Update then queues the copy's
 * removal through destroy and a fresh copy through recreate. Update also turns Global.isout and
 * Global.ismiss into score, multiplier and power-shot state. OnGUI draws everything on a 1280 by
 * 800 layout scaled to the screen, runs the countdown, and handles the pause and game-over
 * screens.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Controller_Bed_Room : MonoBehaviour {
	/// <summary>
	/// Screen-pixel positions where the press began and ended; endPos minus startPos is the throw
	/// vector in doAction.
	/// </summary>
	private Vector2 startPos;
	private Vector2 endPos;
	private Vector2 force;
	public GameObject Paper_Ball;
	/// <summary>
	/// Each temp_ field holds the live copy of its prefab, but only the one matching
	/// Global.game_obj is ever assigned or used.
	/// </summary>
	private GameObject temp_Paper_Ball;
	public GameObject Paper_Plane;
	private GameObject temp_Paper_Plane;
	public GameObject Can;
	private GameObject temp_Can;
	public GameObject Tennis_Ball;
	private GameObject temp_Tennis_Ball;
	public GameObject Magic_Ball;
	private GameObject temp_Magic_Ball;
	private GameObject rotate_obj;
	/// <summary>
	/// Wind for the current throw, redrawn in [-4.01, 4.01) at every spawn. Its sign picks the push
	/// direction and the HUD arrow, and its size scales the pushes.
	/// </summary>
	private float swingFactor;
	/// <summary>
	/// Design resolution that every GUI rect is laid out in; OnGUI scales it to the real screen.
	/// </summary>
	private float native_width;
	private float native_height;
	
	/// <summary>
	/// mango and variable move the multiplier label; umango and uvariable move the power-shot
	/// banner.
	/// </summary>
	private float mango;
	private float variable = 0;
	/// <summary>
	/// Seconds left in the round: 150 shows as 02 : 30, and each power shot adds 20.
	/// </summary>
	private float rem_time = 150;
	private float uvariable = 0;
	private float umango = 0;
	
	private int score;
	/// <summary>
	/// Count of outs since the last miss; each out scores 10 times this value.
	/// </summary>
	private int xfactor;
	private int high;
	/// <summary>
	/// True from a throw until recreate spawns the next copy, so one copy cannot be thrown twice.
	/// </summary>
	private	bool shoot = false;
	private bool obj_change = false;
	private bool show_obj = false;
	
	/// <summary>
	/// Armed once Global.out_count reaches 5; the next out then counts as a power shot.
	/// </summary>
	private bool power_shot = false;
	
	private bool isGameOver = false;
	private bool isGamePause = false;
	
	private bool game_start = false;
	
	private bool start_tex = false;
	
	private bool score_anim = false;
	private bool ps_ach = false;
	
	public GUIStyle pause;
	
	public GUIStyle labelStyle;
	public GUIStyle factor;
	public GUIStyle pb;
	public GUIStyle tb;
	public GUIStyle tc;
	public GUIStyle ppb;
	
	public GUIStyle resume;
	public GUIStyle restart;
	public GUIStyle mainmenu;
	public GUIStyle gpgo;
	
	public Texture empty_bar;
	public Texture full_bar;
	public Texture running_bar;
	public Texture start_text;
	
	public Texture obj_bg;
	public Texture score_bg;
	public Texture time_bg;
	public Texture wind_bg;
	public Texture left_bg;
	public Texture rite_bg;
	
	public Texture dark;
	public Texture gameover;
	
	public Texture gamepause;
	
	public Texture twenty;
	
	public AudioClip normal_bg;
	public AudioClip abnormal_bg;
	
	public AudioClip clap;
	public AudioClip throww;
	public AudioClip click_sound;
	public IEnumerator Start() {
		// Pause and game over set timeScale to 0 and their buttons reload the scene, so it must be
		// restored here or the new round would stay frozen.
		Time.timeScale = 1;
		
		if (PlayerPrefs.GetInt("music") == 0) {
			audio.loop = true;
			audio.clip = normal_bg;
			audio.Play();
		}
		
		
		native_width = 1280;
		native_height = 800;
		
		score = 0;
		high = PlayerPrefs.GetInt("room_high");
		xfactor = 0;
		// Global's fields are static and outlive a scene reload, so flags from the last round are
		// cleared here.
		Global.out_count = 0;
		Global.isout = false;
		Global.ismiss = false;
		Global.isrec = false;
		shoot = false;
		show_obj = false;
		power_shot = false;
		
		isGameOver = false;
		isGamePause = false;
		game_start = false;
		start_tex = false;
		score_anim = false;
		
		// WaitForSeconds uses scaled time, which is why timeScale is reset before these waits.
		yield return new WaitForSeconds(1);
		start_tex = true;
		
		yield return new WaitForSeconds(1.5f);
		start_tex = false;
		game_start = true;
		
		// Input is ignored until game_start is true, so no throw can happen before this copy
		// exists.
		if (Global.game_obj == "Paper_Ball") temp_Paper_Ball = (GameObject)Instantiate(Paper_Ball);
		else if (Global.game_obj == "Paper_Plane") temp_Paper_Plane = (GameObject)Instantiate(Paper_Plane);
		else if (Global.game_obj == "Can") temp_Can = (GameObject)Instantiate(Can);
		else if (Global.game_obj == "Tennis_Ball") temp_Tennis_Ball = (GameObject)Instantiate(Tennis_Ball);
		else if (Global.game_obj == "Magic_Ball") temp_Magic_Ball = (GameObject)Instantiate(Magic_Ball);
		swingFactor = Random.Range(-4.01f, 4.01f);
	}

	public void Update () {
		
		// doAction sets isrec when a throw starts. This handler consumes it once: it schedules the
		// thrown copy for removal and a new copy in one second.
		if (Global.isrec == true) {
			Global.isrec = false;
			
			if(Global.game_obj == "Paper_Ball") StartCoroutine(destroy(temp_Paper_Ball));
			else if (Global.game_obj == "Paper_Plane") StartCoroutine(destroy(temp_Paper_Plane));
			else if (Global.game_obj == "Can") StartCoroutine(destroy(temp_Can));
			else if (Global.game_obj == "Tennis_Ball") StartCoroutine(destroy(temp_Tennis_Ball));
			else if (Global.game_obj == "Magic_Ball") StartCoroutine(destroy(temp_Magic_Ball));
			
			StartCoroutine(recreate());
		}
		
		if (Global.isout == true) {
			Global.isout = false;
			xfactor++;
			// Example: three outs in a row give 10, then 20, then 30, so 60 in all. A miss resets
			// the run.
			score += 10 * xfactor;
			score_anim = true;
			
			// An out while armed is the power shot: it adds time, starts the banner through
			// ps_ach, and resets the counter.
			if (power_shot == true) {
				if (PlayerPrefs.GetInt("sound") == 0) audio.PlayOneShot(clap);
				ps_ach = true;
				Global.out_count = 0;
				power_shot = false;
				
				rem_time += 20;
				
				Debug.Log("Power Shot Achieved!!!");
			}
			else {
				// Only outs outside a power shot advance the counter. A miss does not reset it
				// unless a power shot was armed.
				Global.out_count++;
				ps_ach = false;
				umango = 0;
			}
				
			// This check follows the increment, so the fifth counted out arms the power shot for
			// the next throw.
			if (Global.out_count == 5) {
				power_shot = true;
				Debug.Log("This Is Power Shot NOW!!!");
			}
		}
		
		else if (Global.ismiss == true) {
			// Missing the armed power shot loses it and restarts the five-out count.
			if (power_shot == true) {
				power_shot = false;
				Global.out_count = 0;
				Debug.Log("Power Shot MISSED!!!");
			}
			Global.ismiss = false;
			xfactor = 0;
		}
		
		// Mouse input is read only in the editor, so a desktop test can swipe with a drag.
		if (Application.isEditor) {
			if (Input.GetMouseButtonDown(0)) {
				startPos =  Input.mousePosition;
			}
			if (Input.GetMouseButtonUp(0)) {
				endPos =  Input.mousePosition;
				doAction();
			}
		}
		
		// Only the first touch is read; a throw needs it to begin and end, giving both points.
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch(0);
			TouchPhase phase = Input.GetTouch(0).phase;
			switch(phase) {
				case TouchPhase.Began: startPos = touch.position; break;
                case TouchPhase.Ended: endPos = touch.position; doAction(); break;
			}
		}
	}
	
	/// <summary>
	/// Runs one second after a throw. Clearing shoot here is what allows the next throw, and the
	/// fresh copy gets a new wind value.
	/// </summary>
	IEnumerator recreate() {
		yield return new WaitForSeconds(1);
		shoot = false;
		if(Global.game_obj == "Paper_Ball") temp_Paper_Ball = (GameObject)Instantiate(Paper_Ball);
		else if (Global.game_obj == "Paper_Plane") temp_Paper_Plane = (GameObject)Instantiate(Paper_Plane);
		else if (Global.game_obj == "Can") temp_Can = (GameObject)Instantiate(Can);
		else if (Global.game_obj == "Tennis_Ball") temp_Tennis_Ball = (GameObject)Instantiate(Tennis_Ball);
		else if (Global.game_obj == "Magic_Ball") temp_Magic_Ball = (GameObject)Instantiate(Magic_Ball);
		
		swingFactor = Random.Range(-4.01f, 4.01f);
		obj_change = true;
	}
	
	/// <summary>
	/// Leaves the thrown copy in the scene for ten seconds before removing it, so it can finish its
	/// flight.
	/// </summary>
	IEnumerator destroy(GameObject mamu) {
		yield return new WaitForSeconds(10);
		Destroy(mamu);
	}
	
	/// <summary>
	/// Turns the swipe vector into a launch. The swipe's x sets the sideways force, while the
	/// upward and forward forces are fixed per object. It also schedules thirteen wind pushes from
	/// 0.15 to 0.5 seconds that rise to a peak at 0.35 and fall again.
	/// </summary>
	void doAction() {
		force = endPos - startPos;
		// Swipes shorter than 50 pixels, or ones not moving up the screen, are ignored.
		if (force.magnitude > 50 && force.y > 0) {
			if(!shoot && !isGameOver && !isGamePause && game_start) {
				// Setting isrec here is what makes Update schedule the removal and respawn.
				Global.isrec = true;
				shoot = true;
				if (PlayerPrefs.GetInt("sound") == 0) audio.PlayOneShot(throww);
				
				if (Global.game_obj == "Paper_Ball") {
					rotate_obj = temp_Paper_Ball;
					// Clamping keeps a very wide swipe from throwing the object far off to the
					// side.
					force.x = Mathf.Clamp(force.x, -690, 690);
					temp_Paper_Ball.rigidbody.AddForce(force.x, 1900, 700);
					temp_Paper_Ball.rigidbody.AddTorque(0, 180, 0);
					// The int cast truncates. With swingFactor 2.5, the peak push at 0.35 s gets
					// 175, and effect applies 0.36 × 175 = 63 along x.
					StartCoroutine(effect(0.15f, (int)(swingFactor * 5)));
					StartCoroutine(effect(0.2f, (int)(swingFactor * 10)));
					StartCoroutine(effect(0.25f, (int)(swingFactor * 20)));
				    StartCoroutine(effect(0.275f, (int)(swingFactor * 30)));
				    StartCoroutine(effect(0.3f, (int)(swingFactor * 40)));
				    StartCoroutine(effect(0.325f, (int)(swingFactor * 50)));
				    StartCoroutine(effect(0.35f, (int)(swingFactor * 70)));
				    StartCoroutine(effect(0.375f, (int)(swingFactor * 50)));
				    StartCoroutine(effect(0.4f, (int)(swingFactor * 40)));
				    StartCoroutine(effect(0.425f, (int)(swingFactor * 30)));
				    StartCoroutine(effect(0.45f, (int)(swingFactor * 20)));
				    StartCoroutine(effect(0.475f, (int)(swingFactor * 10)));
				    StartCoroutine(effect(0.5f, (int)(swingFactor * 5)));
				}
				else if (Global.game_obj == "Paper_Plane") {
					rotate_obj = temp_Paper_Plane;
					temp_Paper_Plane.rigidbody.AddForce(force.x, 2000, 1000);
					StartCoroutine(effect(0.15f, (int)(swingFactor)));
					StartCoroutine(effect(0.2f, (int)(swingFactor * 5)));
					StartCoroutine(effect(0.25f, (int)(swingFactor * 10)));
				    StartCoroutine(effect(0.275f, (int)(swingFactor * 20)));
				    StartCoroutine(effect(0.3f, (int)(swingFactor * 30)));
				    StartCoroutine(effect(0.325f, (int)(swingFactor * 40)));
				    StartCoroutine(effect(0.35f, (int)(swingFactor * 50)));
				    StartCoroutine(effect(0.375f, (int)(swingFactor * 40)));
				    StartCoroutine(effect(0.4f, (int)(swingFactor * 30)));
				    StartCoroutine(effect(0.425f, (int)(swingFactor * 20)));
				    StartCoroutine(effect(0.45f, (int)(swingFactor * 10)));
				    StartCoroutine(effect(0.475f, (int)(swingFactor * 5)));
				    StartCoroutine(effect(0.5f, (int)(swingFactor)));
				}
				else if (Global.game_obj == "Can") {
					rotate_obj = temp_Can;
					force.x = Mathf.Clamp(force.x, -680, 680);
					temp_Can.rigidbody.AddForce(force.x, 2500, 600);
					temp_Can.rigidbody.AddTorque(360, 45, 180);
					StartCoroutine(effect(0.15f, (int)(swingFactor * 5)));
					StartCoroutine(effect(0.2f, (int)(swingFactor * 15)));
					StartCoroutine(effect(0.25f, (int)(swingFactor * 25)));
				    StartCoroutine(effect(0.275f, (int)(swingFactor * 35)));
				    StartCoroutine(effect(0.3f, (int)(swingFactor * 45)));
				    StartCoroutine(effect(0.325f, (int)(swingFactor * 55)));
				    StartCoroutine(effect(0.35f, (int)(swingFactor * 70)));
				    StartCoroutine(effect(0.375f, (int)(swingFactor * 55)));
				    StartCoroutine(effect(0.4f, (int)(swingFactor * 45)));
				    StartCoroutine(effect(0.425f, (int)(swingFactor * 35)));
				    StartCoroutine(effect(0.45f, (int)(swingFactor * 25)));
				    StartCoroutine(effect(0.475f, (int)(swingFactor * 15)));
				    StartCoroutine(effect(0.5f, (int)(swingFactor * 5)));
				}
				else if (Global.game_obj == "Tennis_Ball") {
					rotate_obj = temp_Tennis_Ball;
					force.x = Mathf.Clamp(force.x, -650, 650);
					temp_Tennis_Ball.rigidbody.AddForce(force.x, 2500, 600);
					temp_Tennis_Ball.rigidbody.AddTorque(0, 180, 0);
					StartCoroutine(effect(0.15f, (int)(swingFactor * 5)));
					StartCoroutine(effect(0.2f, (int)(swingFactor * 15)));
					StartCoroutine(effect(0.25f, (int)(swingFactor * 25)));
				    StartCoroutine(effect(0.275f, (int)(swingFactor * 35)));
				    StartCoroutine(effect(0.3f, (int)(swingFactor * 45)));
				    StartCoroutine(effect(0.325f, (int)(swingFactor * 55)));
				    StartCoroutine(effect(0.35f, (int)(swingFactor * 70)));
				    StartCoroutine(effect(0.375f, (int)(swingFactor * 55)));
				    StartCoroutine(effect(0.4f, (int)(swingFactor * 45)));
				    StartCoroutine(effect(0.425f, (int)(swingFactor * 35)));
				    StartCoroutine(effect(0.45f, (int)(swingFactor * 25)));
				    StartCoroutine(effect(0.475f, (int)(swingFactor * 15)));
				    StartCoroutine(effect(0.5f, (int)(swingFactor * 5)));
				}
				else if (Global.game_obj == "Magic_Ball") {
					rotate_obj = temp_Magic_Ball;
					force.x = Mathf.Clamp(force.x, -720, 720);
					temp_Magic_Ball.rigidbody.AddForce(force.x, 2000, 800);
					temp_Magic_Ball.rigidbody.AddTorque(0, 180, 0);
					StartCoroutine(effect(0.15f, (int)(swingFactor)));
					StartCoroutine(effect(0.2f, (int)(swingFactor * 5)));
					StartCoroutine(effect(0.25f, (int)(swingFactor * 10)));
				    StartCoroutine(effect(0.275f, (int)(swingFactor * 20)));
				    StartCoroutine(effect(0.3f, (int)(swingFactor * 30)));
				    StartCoroutine(effect(0.325f, (int)(swingFactor * 40)));
				    StartCoroutine(effect(0.35f, (int)(swingFactor * 50)));
				    StartCoroutine(effect(0.375f, (int)(swingFactor * 40)));
				    StartCoroutine(effect(0.4f, (int)(swingFactor * 30)));
				    StartCoroutine(effect(0.425f, (int)(swingFactor * 20)));
				    StartCoroutine(effect(0.45f, (int)(swingFactor * 10)));
				    StartCoroutine(effect(0.475f, (int)(swingFactor * 5)));
				    StartCoroutine(effect(0.5f, (int)(swingFactor)));
				}
			}
		}
	}
	
	/// <summary>
	/// Each push targets whatever copy the field holds when it fires. All pushes end by 0.5 s,
	/// before recreate replaces the copy at 1 s, so they reach the thrown one.
	/// </summary>
	public IEnumerator effect(float delayFactor, int forceFactor) {
		yield return new WaitForSeconds(delayFactor);
		if (Global.game_obj == "Paper_Ball") temp_Paper_Ball.rigidbody.AddForce(new Vector3(0.36f, 0, 0) * forceFactor);
		else if (Global.game_obj == "Paper_Plane") temp_Paper_Plane.rigidbody.AddForce(new Vector3(0.3f, 0, 0) * forceFactor);
		else if (Global.game_obj == "Can") temp_Can.rigidbody.AddForce(new Vector3(0.35f, 0, 0) * forceFactor);
		else if (Global.game_obj == "Tennis_Ball") temp_Tennis_Ball.rigidbody.AddForce(new Vector3(0.38f, 0, 0) * forceFactor);
		else if (Global.game_obj == "Magic_Ball") temp_Magic_Ball.rigidbody.AddForce(new Vector3(0.75f, 0, 0) * forceFactor);

	}

    public void OnGUI () {
		
		// Example: on a 1920 by 1080 screen, rx is 1.5 and ry is 1.35, so a rect laid out for 1280
		// by 800 fills the screen.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 

		if(isGameOver) {
			GUI.DrawTexture(new Rect(0, 0, 1280, 800), dark);
			GUI.DrawTexture(new Rect(native_width / 2 - 526 / 2, native_height / 2 - 117 / 2, 527, 117), gameover);
			if(GUI.Button(new Rect(native_width / 2 - 290, 500, 313, 58), string.Empty, mainmenu)) {
				Application.LoadLevel("MainMenu");
			}
			// Reloading the current scene restarts the round; Start then restores timeScale.
			if(GUI.Button(new Rect( 655 + 60, 500, 191, 58), string.Empty, restart)) {
				Application.LoadLevel(Application.loadedLevelName);
			}
			GUI.Label(new Rect(0, 80, native_width, 100), "Your Score is " + score, gpgo);
			GUI.Label(new Rect(0, 180, native_width, 100), "Best Score is " + high, gpgo);		
		}
		
		else if(isGamePause) {
			GUI.DrawTexture(new Rect(0, 0, 1280, 800), dark);
			GUI.DrawTexture(new Rect(native_width / 2 - 640 / 2, native_height / 2 - 265 / 4, 640, 133), gamepause);
			if(GUI.Button(new Rect(220, 500, 313, 58), string.Empty, mainmenu)) {
				Application.LoadLevel("MainMenu");
			}
			if(GUI.Button(new Rect(native_width / 2 - 80, 500, 191, 58), string.Empty, restart)) {
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(GUI.Button(new Rect(native_width / 2 + 180, 500, 191, 58), string.Empty, resume)) {
				// Restoring timeScale resumes physics, pending WaitForSeconds coroutines and the
				// clock.
				isGamePause = false;
				Time.timeScale = 1;
			}
		}
		
		else if (game_start) {
			// Pausing sets timeScale to 0, which also makes doAction refuse throws through
			// isGamePause.
			if(GUI.Button(new Rect(native_width - 100 - 30, native_height - 100 - 30, 100, 100), string.Empty, pause)) {
				isGamePause = true;
				Time.timeScale = 0;
			}
			
			// The timer lives in OnGUI, which runs more than once per frame, so only the repaint call
			// takes off deltaTime. While paused, timeScale is 0, deltaTime is 0 and the clock stops.
			// It ends at 1 rather than 0, so the display never reads "00 : 00".
			if(rem_time > 1) {
				if (Event.current.type == EventType.Repaint) rem_time = rem_time - Time.deltaTime;
				GUI.DrawTexture(new Rect(native_width - time_bg.width - 85, 20, time_bg.width + 85, time_bg.height), time_bg);
				// Example: rem_time 125.4 gives minutes 2 and seconds 5, shown as "Time: 02 : 05".
				// The seconds get a leading zero only when under 10.
				if(Mathf.FloorToInt(rem_time % 60) < 10) GUI.Label(new Rect(native_width - 280, 10, 100, 100), "Time: " + "0"+(Mathf.FloorToInt(rem_time / 60)).ToString() + " : 0"+Mathf.FloorToInt(rem_time % 60).ToString(), labelStyle);
				else GUI.Label(new Rect(native_width - 280, 10, 100, 100), "Time: " + "0"+(Mathf.FloorToInt(rem_time / 60)).ToString() + " : "+Mathf.FloorToInt(rem_time % 60).ToString(), labelStyle);
			}
			else {
				
				// Reached on the first frame after the clock runs out. Freezing time stops the
				// physics, and isGameOver switches OnGUI to the game-over screen.
				Time.timeScale = 0;
				// The best score is saved only when beaten.
				if (score > high) PlayerPrefs.SetInt("room_high", high = score);
				isGameOver = true;
				Debug.Log("GAME OVER");
				
				// Starts the ad plugin and shows an interstitial once the round is over.
				ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
				ChartBoostAndroid.onStart();   
				ChartBoostAndroid.showInterstitial("default");
			}
			
			
			GUI.DrawTexture(new Rect(native_width / 2 - wind_bg.width / 2, 280, wind_bg.width, wind_bg.height), wind_bg);
			// Shows the wind magnitude with two decimals built by hand, the fraction padded to two digits.
			GUI.Label(new Rect(native_width / 2 - 40, 272, 200, 100), Mathf.FloorToInt(Mathf.Abs(swingFactor)).ToString() + "." + Mathf.FloorToInt(Mathf.Abs(swingFactor) % 1 * 100).ToString("00"), labelStyle);
			if (swingFactor < 0) GUI.DrawTexture(new Rect(native_width / 2 - left_bg.width / 2, native_height / 2 - left_bg.height /2, left_bg.width, left_bg.height), left_bg);
			else GUI.DrawTexture(new Rect(native_width / 2 - rite_bg.width / 2, native_height / 2 - rite_bg.height /2, rite_bg.width, rite_bg.height), rite_bg);
			
			GUI.DrawTexture(new Rect(0, 20, score_bg.width + 20, score_bg.height), score_bg);
			GUI.Label(new Rect(10, 10, 300,100), "Score: " + score.ToString(), labelStyle);
			
			GUI.DrawTexture(new Rect(0, 170, score_bg.width + 20, score_bg.height), score_bg);
			GUI.Label(new Rect(10, 160, 300,100), "Best: " + high.ToString(), labelStyle);

			GUI.DrawTexture(new Rect(native_width - time_bg.width - 40, 160, time_bg.width + 40, time_bg.height), time_bg);
			GUI.Label(new Rect(native_width - 235, 150, 100, 100), "Power Shot", labelStyle);
			

			GUI.DrawTexture(new Rect(native_width - 425, 250, empty_bar.width, empty_bar.height), empty_bar);
			// Texture width is an int, so it is divided by 5 in whole numbers. A 300-pixel bar
			// fills 60 pixels per counted out, so three outs draw 180.
			if(Global.out_count < 5) GUI.DrawTexture(new Rect(native_width - 421, 252, (running_bar.width / 5) * Global.out_count, running_bar.height), running_bar);
			else {
				GUI.DrawTexture(new Rect(native_width - 421, 252, running_bar.width, running_bar.height), full_bar);
				GUI.Label(new Rect(native_width - 380, 285, 380, 100), "POWER THROW...", labelStyle);
			}
			
			if (score_anim) {
				// Mathf.Lerp clamps, so variable becomes exactly 350 once mango reaches 1, about
				// two seconds in. The next call then ends the animation and resets both values.
				if (variable == 350) {
					score_anim = false; 
					mango = 0;
					variable = 0;
				}
				if (Event.current.type == EventType.Repaint) mango += Time.deltaTime / 2;
				variable = Mathf.Lerp(440 - 10, 350, mango);
				GUI.Label(new Rect(native_width / 2 - 100, variable, 200, 200), "10 X " + xfactor.ToString(), factor);	
			}
			
			if (ps_ach) {
				// The banner slides from the right edge until it is just off the left edge over
				// five seconds, then stays hidden until umango is reset by a normal out.
				if (Event.current.type == EventType.Repaint) umango += Time.deltaTime / 5;
				uvariable = Mathf.Lerp(native_width, -twenty.width, umango);
				GUI.DrawTexture(new Rect(uvariable, native_height / 2 - twenty.height / 2, twenty.width, twenty.height), twenty);
			}
		}
		
		else if (start_tex) GUI.DrawTexture(new Rect(native_width / 2 - start_text.width / 2, native_height / 2 - start_text.height / 2, start_text.width, start_text.height), start_text);
	}
	
	public void Main () {
		
	}
	
}
