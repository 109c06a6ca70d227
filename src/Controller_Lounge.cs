using UnityEngine;
using System.Collections;
    
[System.Serializable]
public class Controller_Lounge : MonoBehaviour {
	
	/// <summary>
	/// startPos and endPos are screen positions of press and release; doAction turns their
	/// difference into the throw vector, so both must be set before it runs.
	/// </summary>
	Vector2 startPos, endPos, force;
	public GameObject Paper_Ball;
	GameObject temp_Paper_Ball;
	public GameObject Paper_Plane;
	GameObject temp_Paper_Plane;
	public GameObject Can;
	GameObject temp_Can;
	public GameObject Tennis_Ball;
	GameObject temp_Tennis_Ball;
	public GameObject Magic_Ball;
	GameObject temp_Magic_Ball;
	GameObject rotate_obj;



	/// <summary>
	/// Random sideways wind between -5.01 and 5.01, rolled again for each new object. Its sign
	/// picks the direction of the curving pushes and the arrow drawn in OnGUI.
	/// </summary>
	float swingFactor=0f;
	/// <summary>
	/// Design resolution (1280×800). Every GUI rect is written in these units and OnGUI scales them
	/// to the real screen.
	/// </summary>
	float native_width, native_height;
	/// <summary>
	/// mango is the 0..1 progress of the multiplier popup and variable is the y position derived
	/// from it.
	/// </summary>
	float mango, variable;
	/// <summary>
	/// Seconds left in the round. It starts at 120, each power-shot hit adds 20, and the game ends
	/// when it drops to 1 or below.
	/// </summary>
	float rem_time=120f;
	/// <summary>
	/// umango is the 0..1 progress of the power-shot bonus texture sliding across, and uvariable is
	/// its x position.
	/// </summary>
	float uvariable, umango;
		
	/// <summary>
	/// xfactor counts consecutive hits and multiplies each hit's points. It goes back to 0 on any
	/// miss.
	/// </summary>
	int score, xfactor, high;
	bool shoot, obj_change, show_obj;
	bool power_shot;
	bool isGameOver,isGamePause;
	bool game_start;
	bool start_tex,score_anim,ps_ach;
	
	public GUIStyle pause;
	public GUIStyle labelStyle, factor;
	public GUIStyle  pb, tb, tc, ppb, resume, restart, mainmenu;
	public GUIStyle gpgo;
	
	public Texture empty_bar, full_bar, running_bar;
	public Texture start_text;
	public Texture obj_bg, score_bg, time_bg, wind_bg, left_bg, rite_bg;
	public Texture dark;
	public Texture gameover, gamepause;
	public Texture twenty;
	
	public AudioClip normal_bg, abnormal_bg, throww, click_sound, clap;
	
	
	/// <summary>
	/// Unity runs Start as a coroutine. It waits 1 s, shows the start texture for 1.5 s, and only
	/// then spawns the object and sets game_start. No throw is accepted before that.
	/// </summary>
	public virtual IEnumerator Start() {
		
		// timeScale is global and survives a scene reload, so restarting from the pause or
		// game-over screen would stay frozen without this.
		Time.timeScale=1;
		
		// A stored 0 means music on. An unset key reads as 0, so music plays by default.
		if(PlayerPrefs.GetInt("music")==0)
		{
		audio.loop = true;
		audio.clip = normal_bg;
		audio.Play();
		}
		
		
		native_width = 1280;
		native_height = 800;
		
		score = 0;
		high=PlayerPrefs.GetInt("lounge_high");
		xfactor = 0;
		// These static flags are shared with code outside this class and keep their values across
		// scene reloads, so they are reset here for a new round.
		Global.out_count=0;
		Global.isout = false;
		Global.ismiss = false;
		Global.isrec = false;
		shoot = false;
		show_obj = false;
		power_shot = false;
		isGameOver = false;
		isGamePause=false;
		game_start = false;
		start_tex=false;
		score_anim=false;
				
		yield return new WaitForSeconds(1);
		
		start_tex = true;
		
		yield return new WaitForSeconds(1.5f);
		
		start_tex = false;
		game_start = true;
		
		// The name in Global.game_obj picks which prefab to spawn and which temp_ field holds it.
		// The same name chain appears in Update, recreate, doAction and effect, so a new object
		// type must be added to all of them.
		if (Global.game_obj == "Paper_Ball")
			temp_Paper_Ball = (GameObject) Instantiate(Paper_Ball);
		else if (Global.game_obj == "Paper_Plane")
			temp_Paper_Plane = (GameObject) Instantiate(Paper_Plane);
		else if (Global.game_obj == "Can")
			temp_Can = (GameObject) Instantiate(Can);
		else if (Global.game_obj == "Tennis_Ball")
			temp_Tennis_Ball = (GameObject) Instantiate(Tennis_Ball);
		else if (Global.game_obj == "Magic_Ball")
			temp_Magic_Ball = (GameObject) Instantiate(Magic_Ball);
				
		
		swingFactor = Random.Range(-5.01f, 5.01f);
		
	}
	
	// Update is called once per frame
	public virtual void Update() {

		// doAction raises isrec on a valid throw and Update consumes it. The thrown object is
		// destroyed 10 s later, while recreate spawns a fresh one after 1 s.
		if (Global.isrec) {
			Global.isrec = false;
			if (Global.game_obj == "Paper_Ball")
				StartCoroutine(destroy(temp_Paper_Ball));
			else if (Global.game_obj == "Paper_Plane")
				StartCoroutine(destroy(temp_Paper_Plane));
			else if (Global.game_obj == "Can")
				StartCoroutine(destroy(temp_Can));
			else if (Global.game_obj == "Tennis_Ball")
				StartCoroutine(destroy(temp_Tennis_Ball));
			else if (Global.game_obj == "Magic_Ball")
				StartCoroutine(destroy(temp_Magic_Ball));

			StartCoroutine(recreate());

		}
		// isout and ismiss are raised outside this class. Each is handled once and then cleared.
		if (Global.isout) {
			Global.isout = false;
			// The streak is raised before scoring, so consecutive hits earn 10, 20, 30… For
			// example, a third hit in a row adds 30, giving 60 in total.
			xfactor++;
			score += 10 * xfactor;
			score_anim=true;
			
			// A hit while a power shot is armed plays the clap, adds 20 s and starts the bonus
			// slide. It also resets out_count, so five more ordinary hits are needed to arm
			// another.
			if (power_shot) {
				if (PlayerPrefs.GetInt("sound")==0)
				audio.PlayOneShot(clap);
				ps_ach=true;
				Global.out_count = 0;
				power_shot = false;
				rem_time+=20;
				Debug.Log("Power Shot Achieved!!!");
			}
			else
			{
				// Ordinary misses never reset this count, so the five hits needed for a power shot
				// don't have to be in a row. Only a missed power shot clears it.
				Global.out_count++;
				ps_ach=false;
				// Rewinds the bonus slide so the next power shot animates from the right edge
				// again.
				umango=0;
			}
			
			// On the fifth counted hit the next throw becomes a power shot. out_count stays at 5
			// until that throw lands or misses.
			if (Global.out_count == 5)
			{
				power_shot = true;
				Debug.Log("This Is Power Shot NOW!!!");
			}
		} else if (Global.ismiss) {

			if (power_shot) {
				power_shot = false;
				Global.out_count = 0;
				Debug.Log("Power Shot MISSED!!!");
			}
			
			

			Global.ismiss = false;
			// Any miss breaks the streak, so the next hit scores 10 again.
			xfactor = 0;
		}
		

		// In the editor, mouse press and release stand in for a touch. Both end in the same
		// doAction call.
		if (Application.isEditor) {
			if(Input.GetMouseButtonDown(0)) startPos=Input.mousePosition;
			if(Input.GetMouseButtonUp(0))
			{   
				endPos=Input.mousePosition;
				doAction();
			}
		}


		// Only the first touch is read. A swipe runs from its Began position to its Ended
		// position.
		if (Input.touchCount > 0) {

			Touch touch = Input.GetTouch(0);
			TouchPhase touchPhase=Input.GetTouch(0).phase;
			
			if (touchPhase == TouchPhase.Began)
				startPos = touch.position;
			else if (touchPhase == TouchPhase.Ended){         
				endPos = touch.position;
				doAction();
			}

		}

	}
	
	/// <summary>
	/// Waits 1 s after the throw, then allows the next throw by clearing shoot. It spawns a new
	/// object of the selected type and rolls new wind for it.
	/// </summary>
	IEnumerator recreate() {
		yield return new WaitForSeconds(1);
		
		shoot = false;
		if (Global.game_obj == "Paper_Ball")
			temp_Paper_Ball = (GameObject) Instantiate(Paper_Ball);
		else if (Global.game_obj == "Paper_Plane")
			temp_Paper_Plane = (GameObject) Instantiate(Paper_Plane);
		else if (Global.game_obj == "Can")
			temp_Can = (GameObject) Instantiate(Can);
		else if (Global.game_obj == "Tennis_Ball")
			temp_Tennis_Ball = (GameObject) Instantiate(Tennis_Ball);
		else if (Global.game_obj == "Magic_Ball")
			temp_Magic_Ball = (GameObject) Instantiate(Magic_Ball);

		

		swingFactor = Random.Range(-5.01f, 5.01f);
		
		obj_change=true;
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so while paused (timeScale 0) this 10 s countdown stops.
	/// </summary>
	IEnumerator destroy(GameObject mamu) {
		yield return new WaitForSeconds(10);
		Destroy(mamu);
	}
	
	void doAction() {

		force = endPos - startPos;

		// A swipe counts only if it is longer than 50 pixels and moves upward, with no throw in
		// flight, the game neither paused nor over, and after the intro. For example,
		// (600,100)→(700,400) gives force (100,300), magnitude about 316, so it throws.
		if (force.magnitude > 50 && force.y > 0 && !shoot && !isGameOver && !isGamePause && game_start) {

			Global.isrec = true;
			shoot = true;
			if (PlayerPrefs.GetInt("sound")==0)
			audio.PlayOneShot(throww);
			if (Global.game_obj == "Paper_Ball") {

				rotate_obj=temp_Paper_Ball;

				// Only the swipe's horizontal part steers the throw and it is clamped to ±690. The
				// upward and forward forces are fixed per object type.
				force.x=Mathf.Clamp(force.x,-690,690);

				temp_Paper_Ball.rigidbody.AddForce(force.x, 1900, 800);


				temp_Paper_Ball.rigidbody.AddTorque(0,180,0);
				// Thirteen delayed sideways pushes between 0.15 s and 0.5 s, rising to a peak at
				// 0.35 s and falling back. For swingFactor 2.5, the casts give 12, 25, 50, 75,
				// 100, 125, 175, then back down. The int cast truncates toward zero, so -2.5 gives
				// -12.
				StartCoroutine(effect(0.15f, (int) (swingFactor * 5)));
				StartCoroutine(effect(0.2f, (int) (swingFactor * 10)));
				StartCoroutine(effect(0.25f, (int) (swingFactor * 20)));
				StartCoroutine(effect(0.275f, (int) (swingFactor * 30)));
				StartCoroutine(effect(0.3f, (int) (swingFactor * 40)));
				StartCoroutine(effect(0.325f, (int) (swingFactor * 50)));
				StartCoroutine(effect(0.35f, (int) (swingFactor * 70)));
				
				StartCoroutine(effect(0.375f, (int) (swingFactor * 50)));
				StartCoroutine(effect(0.4f, (int) (swingFactor * 40)));
				StartCoroutine(effect(0.425f, (int) (swingFactor * 30)));
				StartCoroutine(effect(0.45f, (int) (swingFactor * 20)));
				StartCoroutine(effect(0.475f, (int) (swingFactor * 10)));
				StartCoroutine(effect(0.5f, (int) (swingFactor * 5)));

			}

			else if (Global.game_obj == "Paper_Plane") {
					
				rotate_obj=temp_Paper_Plane;
				
				// Same curve as the paper ball but gentler: it peaks at 50× and starts and ends at
				// 1×.
				temp_Paper_Plane.rigidbody.AddForce(force.x, 2000, 1000);
				
				StartCoroutine(effect(0.15f, (int) swingFactor));
				StartCoroutine(effect(0.2f, (int) (swingFactor * 5)));
				StartCoroutine(effect(0.25f, (int) (swingFactor * 10)));
				StartCoroutine(effect(0.275f, (int) (swingFactor * 20)));
				StartCoroutine(effect(0.3f, (int) (swingFactor * 30)));
				StartCoroutine(effect(0.325f, (int) (swingFactor * 40)));
				StartCoroutine(effect(0.35f, (int) (swingFactor * 50)));
				
				StartCoroutine(effect(0.375f, (int) (swingFactor * 40)));
				StartCoroutine(effect(0.4f, (int) (swingFactor * 30)));
				StartCoroutine(effect(0.425f, (int) (swingFactor * 20)));
				StartCoroutine(effect(0.45f, (int) (swingFactor * 10)));
				StartCoroutine(effect(0.475f, (int) (swingFactor * 5)));
				StartCoroutine(effect(0.5f, (int) (swingFactor)));

			}

			else if (Global.game_obj == "Can") {

				rotate_obj=temp_Can;
				
				force.x=Mathf.Clamp(force.x,-680,680);
				
				temp_Can.rigidbody.AddForce(force.x, 2500, 700);
				temp_Can.rigidbody.AddTorque(360,45,180);

				// Can and tennis ball use steeper steps (5, 15 … 55, 70) than the paper ball
				// before falling back symmetrically.
				StartCoroutine(effect(0.15f, (int) (swingFactor * 5)));
				StartCoroutine(effect(0.2f, (int) (swingFactor * 15)));
				StartCoroutine(effect(0.25f, (int) (swingFactor * 25)));
				StartCoroutine(effect(0.275f, (int) (swingFactor * 35)));
				StartCoroutine(effect(0.3f, (int) (swingFactor * 45)));
				StartCoroutine(effect(0.325f, (int) (swingFactor * 55)));
				StartCoroutine(effect(0.35f, (int) (swingFactor * 70)));
				
				StartCoroutine(effect(0.375f, (int) (swingFactor * 55)));
				StartCoroutine(effect(0.4f, (int) (swingFactor * 45)));
				StartCoroutine(effect(0.425f, (int) (swingFactor * 35)));
				StartCoroutine(effect(0.45f, (int) (swingFactor * 25)));
				StartCoroutine(effect(0.475f, (int) (swingFactor * 15)));
				StartCoroutine(effect(0.5f, (int) (swingFactor * 5)));

			}
			else if (Global.game_obj == "Tennis_Ball") {

				rotate_obj=temp_Tennis_Ball;
				
				force.x=Mathf.Clamp(force.x,-650,650);
				temp_Tennis_Ball.rigidbody.AddForce(force.x, 2500, 700);

				temp_Tennis_Ball.rigidbody.AddTorque(0,180,0);



				StartCoroutine(effect(0.15f, (int) (swingFactor * 5)));
				StartCoroutine(effect(0.2f, (int) (swingFactor * 15)));
				StartCoroutine(effect(0.25f, (int) (swingFactor * 25)));
				StartCoroutine(effect(0.275f, (int) (swingFactor * 35)));
				StartCoroutine(effect(0.3f, (int) (swingFactor * 45)));
				StartCoroutine(effect(0.325f, (int) (swingFactor * 55)));
				StartCoroutine(effect(0.35f, (int) (swingFactor * 70)));
				
				StartCoroutine(effect(0.375f, (int) (swingFactor * 55)));
				StartCoroutine(effect(0.4f, (int) (swingFactor * 45)));
				StartCoroutine(effect(0.425f, (int) (swingFactor * 35)));
				StartCoroutine(effect(0.45f, (int) (swingFactor * 25)));
				StartCoroutine(effect(0.475f, (int) (swingFactor * 15)));
				StartCoroutine(effect(0.5f, (int) (swingFactor * 5)));

			}

			else if (Global.game_obj == "Magic_Ball") {

				rotate_obj=temp_Magic_Ball;
				
				force.x=Mathf.Clamp(force.x,-720,720);
				
				temp_Magic_Ball.rigidbody.AddForce(force.x, 2000, 900);
				temp_Magic_Ball.rigidbody.AddTorque(0,180,0);
				StartCoroutine(effect(0.15f, (int) (swingFactor)));
				StartCoroutine(effect(0.2f, (int) (swingFactor * 5)));
				StartCoroutine(effect(0.25f, (int) (swingFactor * 10)));
				StartCoroutine(effect(0.275f, (int) (swingFactor * 20)));
				StartCoroutine(effect(0.3f, (int) (swingFactor * 30)));
				StartCoroutine(effect(0.325f, (int) (swingFactor * 40)));
				StartCoroutine(effect(0.35f, (int) (swingFactor * 50)));
				
				StartCoroutine(effect(0.375f, (int) (swingFactor * 40)));
				StartCoroutine(effect(0.4f, (int) (swingFactor * 30)));
				StartCoroutine(effect(0.425f, (int) (swingFactor * 20)));
				StartCoroutine(effect(0.45f, (int) (swingFactor * 10)));
				StartCoroutine(effect(0.475f, (int) (swingFactor * 5)));
				StartCoroutine(effect(0.5f, (int) (swingFactor)));

			}

		}

	}

	/// <summary>
	/// After the delay, pushes whichever object matches Global.game_obj along +x. The push is
	/// forceFactor, which also sets the sign, times a per-type weight. With the paper ball at the
	/// 175 peak that is 0.36 × 175 = 63. The longest delay, 0.5 s, is under recreate's 1 s wait, so
	/// the temp_ field still holds the thrown object.
	/// </summary>
	public virtual IEnumerator effect(float delayFactor, int forceFactor) {
		
		yield return new WaitForSeconds(delayFactor);						
			if (Global.game_obj == "Paper_Ball")
				temp_Paper_Ball.rigidbody.AddForce(new Vector3(0.36f, 0, 0) * forceFactor);
		 else if (Global.game_obj == "Paper_Plane")
			temp_Paper_Plane.rigidbody.AddForce(new Vector3(0.3f, 0, 0) * forceFactor);
		 else if (Global.game_obj == "Can")
			temp_Can.rigidbody.AddForce(new Vector3(0.35f, 0, 0) * forceFactor);
		 else if (Global.game_obj == "Tennis_Ball")
			temp_Tennis_Ball.rigidbody.AddForce(new Vector3(0.38f, 0, 0) * forceFactor);
		 else if (Global.game_obj == "Magic_Ball")
			temp_Magic_Ball.rigidbody.AddForce(new Vector3(0.75f, 0, 0) * forceFactor);
		}
	
	public virtual void OnGUI() {


		// Scales design units to the screen. For example, on 1920×1200 both ratios are 1.5 and a
		// 100-unit button is drawn 150 pixels wide.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		// Only one screen is drawn per call, in priority order: game over, then pause, then the
		// playing HUD, then the intro text.
		if (isGameOver) {
			GUI.DrawTexture(new Rect(0, 0, 1280, 800), dark);
			GUI.DrawTexture(new Rect(native_width / 2 - 263, native_height / 2 - 58, 527, 117), gameover);
			
			if (GUI.Button(new Rect(native_width / 2 - 290, 500, 313, 58), "", mainmenu)) Application.LoadLevel("MainMenu");
			// Reloading the current scene runs Start again, which restores timeScale and resets
			// every field.
			if (GUI.Button(new Rect(995 - 280, 500, 191, 58), "", restart)) Application.LoadLevel(Application.loadedLevelName);
			

			GUI.Label(new Rect(0, 80, native_width, 100), "Your Score is " + score, gpgo);
			GUI.Label(new Rect(0, 180, native_width, 100), "Best Score is " + high, gpgo);

			
			
			
			} else if (isGamePause) {

			GUI.DrawTexture(new Rect(0, 0, 1280, 800), dark);
			
			GUI.DrawTexture(new Rect(native_width / 2 - 320, native_height / 2 - 66, 640, 133), gamepause);
			
			if (GUI.Button(new Rect(220, 500, 313, 58), "", mainmenu)) Application.LoadLevel("MainMenu");
			
			if (GUI.Button(new Rect(native_width / 2 - 80, 500, 191, 58), "", restart)) Application.LoadLevel(Application.loadedLevelName);
			
			if (GUI.Button(new Rect(native_width / 2 + 180, 500, 191, 58), "", resume)) {
				isGamePause = false;
				Time.timeScale = 1;
			}
				
			} else if (game_start) {
			
			// A timeScale of 0 freezes physics, coroutine waits and Time.deltaTime, so the
			// countdown below also stops while paused.
			if (GUI.Button(new Rect(native_width-130, native_height-130, 100, 100), "", pause)) {
				isGamePause = true;
				Time.timeScale = 0;
			}	
			
				
			
			
			
			// The count is in OnGUI, which runs more than once per frame, so only the repaint call
			// takes off the frame's time.
			if (rem_time > 1) {
				if (Event.current.type == EventType.Repaint) rem_time -= Time.deltaTime;
				GUI.DrawTexture(new Rect(native_width - time_bg.width - 85, 20, time_bg.width + 85, time_bg.height), time_bg);
				// Minutes get a literal leading 0 and seconds under 10 get one too. For example,
				// 65.4 s shows "Time: 01 : 05".
				if (Mathf.FloorToInt(rem_time % 60) < 10)
				GUI.Label(new Rect(native_width - 280, 10, 100, 100), "Time: " + 0 + Mathf.FloorToInt(rem_time / 60).ToString() + " : 0" + Mathf.FloorToInt(rem_time % 60).ToString(), labelStyle);
				else
				GUI.Label(new Rect(native_width - 280, 10, 100, 100), "Time: " + 0 + Mathf.FloorToInt(rem_time / 60).ToString() + " : " + Mathf.FloorToInt(rem_time % 60).ToString(), labelStyle);
			}
			else
			{
				// Freezes play and saves the score if it beats the best. The assignment inside
				// SetInt also updates high, so the game-over screen shows the new best. isGameOver
				// routes later calls to the game-over branch, so this block runs once per round.
				Time.timeScale=0;
				if(score>high)
				PlayerPrefs.SetInt("lounge_high",high=score);

				isGameOver=true;
				
				Debug.Log("GAME OVER");

				// Shows a ChartBoost interstitial ad at game over.
				ChartBoostAndroid.init ("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
				ChartBoostAndroid.onStart();
				ChartBoostAndroid.showInterstitial("default");

			}				
				

			GUI.DrawTexture(new Rect(native_width / 2 - wind_bg.width / 2, 280, wind_bg.width, wind_bg.height), wind_bg);
			// Wind shown as its absolute value with two truncated decimals; a fraction below .10
			// keeps its leading zero.
			GUI.Label(new Rect(native_width / 2 - 40, 272, 200, 100), Mathf.FloorToInt(Mathf.Abs(swingFactor)).ToString() +
			"." + Mathf.FloorToInt((Mathf.Abs(swingFactor) % 1) * 100).ToString("00"), labelStyle);
			// The arrow follows the wind's sign, and a wind of exactly 0 shows the right arrow.
			if (swingFactor < 0)
				GUI.DrawTexture(new Rect(native_width / 2 - left_bg.width / 2, native_height / 2 - left_bg.height / 2, left_bg.width, 
				left_bg.height), left_bg);
			else
				GUI.DrawTexture(new Rect(native_width / 2 - rite_bg.width / 2, native_height / 2 - rite_bg.height / 2, rite_bg.width, 
				rite_bg.height), rite_bg);

			GUI.DrawTexture(new Rect(0, 20, score_bg.width + 20, score_bg.height), score_bg);
			GUI.Label(new Rect(10, 10, 300, 100), "Score: " + score, labelStyle);
			
			GUI.DrawTexture(new Rect(0, 170, score_bg.width + 20, score_bg.height), score_bg);
			GUI.Label(new Rect(10, 160, 300, 100), "Best: " + high, labelStyle);
				
			GUI.DrawTexture(new Rect(native_width - time_bg.width - 40, 160, time_bg.width + 40, time_bg.height), time_bg);
			GUI.Label(new Rect(native_width - 235, 150, 100, 100), "Power Shot", labelStyle);
			
			GUI.DrawTexture(new Rect(native_width - 425, 250, empty_bar.width, empty_bar.height), empty_bar);
			
			if(Global.out_count<5){


				// The bar fills in fifths of the texture width using integer division. For
				// example, a 400-pixel bar grows 80 per hit, so 3 hits draw 240.
				GUI.DrawTexture(new Rect(native_width - 421, 252, running_bar.width/5*Global.out_count, running_bar.height), running_bar);
			}
			else
			{
				// With five counted hits the full texture and the POWER THROW label show that the
				// next throw is a power shot.
				GUI.DrawTexture(new Rect(native_width - 421, 252, running_bar.width, running_bar.height), full_bar);



				GUI.Label(new Rect(native_width-380,285, 380, 100), "POWER THROW...", labelStyle);
				
			}
			
			
			// The popup rises from y 400 to 350 over 2 s. Lerp clamps at 1, so variable lands on
			// exactly 350, and the next call ends and resets the animation.
			if(score_anim)
			{
				if(variable==350)
				{
				score_anim=false;
				mango=0;
				variable=0;
				}
			
				if (Event.current.type == EventType.Repaint) mango += Time.deltaTime /2;
				variable = Mathf.Lerp(400,350, mango);
				
				// Shows the multiplier of the latest hit, for example "10 X 3" for a third hit in
				// a row.
				GUI.Label(new Rect(native_width / 2 - 100, variable, 200, 200), "10 X "+xfactor, factor);
			}
			
			if(ps_ach)
			{
			// The bonus texture slides from the right edge to just off the left over 5 s and then
			// stays off-screen. ps_ach stays true until the next ordinary hit clears it.
			if (Event.current.type == EventType.Repaint) umango += Time.deltaTime /5;
				uvariable = Mathf.Lerp(native_width,(-twenty.width), umango);

				GUI.DrawTexture(new Rect(uvariable,native_height/2-twenty.height/2, twenty.width, twenty.height), twenty);		
			
			}
			
			
			}
			

			else
			if(start_tex)
			GUI.DrawTexture(new Rect(native_width / 2 -start_text.width / 2, native_height / 2 -start_text.height / 2, start_text.width,start_text.height), start_text);

	}


}
