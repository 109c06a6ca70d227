/*
 * Runs one timed throwing round: after a short intro it spawns the object named by
 * Global.game_obj, turns an upward swipe into a physics throw bent sideways by a random wind, and
 * draws the HUD, pause and game-over screens. Update watches the static flags in Global: isrec
 * (raised here on each throw) schedules the thrown object's removal and a respawn, isout adds
 * score and feeds the power-shot counter, and ismiss breaks the multiplier chain. OnGUI counts
 * down the clock, ends the game when it runs out, and saves a new best under "office_high".
 * Pausing and game over both work by setting Time.timeScale to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Controller_Office : MonoBehaviour {

    /// <summary>
    /// Screen positions where the swipe began and ended, in pixels; their difference is the throw
    /// vector.
    /// </summary>
    Vector2 startPos;
    Vector2 endPos;
    Vector2 force;

    public GameObject Paper_Ball;
    /// <summary>
    /// The live instance of each prefab; only the one matching Global.game_obj is ever set and
    /// used.
    /// </summary>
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

    /// <summary>
    /// The GUI is laid out in this reference resolution and scaled to the real screen in OnGUI.
    /// </summary>
    float native_width;
    float native_height;
    /// <summary>
    /// mango and variable drive the rising "10 X n" label: mango is the 0..1 progress, variable the
    /// resulting y position.
    /// </summary>
    float mango;
	float variable;
	/// <summary>
	/// Seconds left in the round; each power-shot out adds 20.
	/// </summary>
	float rem_time = 90;
    /// <summary>
    /// umango and uvariable drive the sliding bonus texture the same way, moving it along x.
    /// </summary>
    float uvariable;
    float umango;
    int score;
    /// <summary>
    /// Consecutive-out multiplier: raised by one per out and reset to 0 by a miss.
    /// </summary>
    int xfactor;
    int high;
    /// <summary>
    /// Random 0 or 1 choosing the wind's side; 0 makes swingFactor negative.
    /// </summary>
    int lor;

    /// <summary>
    /// Signed wind strength: size between 2.5 and 5.01, sign picks left or right; it scales the
    /// sideways pushes of each throw.
    /// </summary>
    float swingFactor;

    /// <summary>
    /// True from a throw until the respawn, so only one throw per object is accepted.
    /// </summary>
    bool shoot;
    bool obj_change;
    bool show_obj;
    bool power_shot;
    bool isGameOver;
    bool isGamePause;
    bool game_start;
    bool start_tex;
    bool score_anim;
    bool ps_ach;

    public AudioClip normal_bg;
    public AudioClip abnormal_bg;
    public AudioClip throww;
    public AudioClip click_sound;
	public AudioClip clap;

    public IEnumerator Start()
    {
        // Pause and game over leave timeScale at 0, and it stays so across a level reload, so it
        // is restored here first.
        Time.timeScale = 1;

        if(PlayerPrefs.GetInt("music") == 0){
        audio.loop = true;
        audio.clip = normal_bg;
        audio.Play();
        }

        native_width = 1280;
        native_height = 800;
        score = 0;
        // Best score so far; 0 when nothing is saved yet.
        high = PlayerPrefs.GetInt("office_high");
        xfactor = 0;
        // The Global flags are static and outlive a reload, so they are cleared or a stale out or
        // miss would be counted at once.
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
        

        // Intro: 1 s blank, then the start texture for 1.5 s, and only then does play begin and
        // input count.
        yield return new WaitForSeconds(1f);
        start_tex = true;
        yield return new WaitForSeconds(1.5f);
        start_tex = false;
        game_start = true;

        // Only the prefab named by Global.game_obj is spawned; any other name spawns nothing.
        if(Global.game_obj == "Paper_Ball")
            temp_Paper_Ball = Instantiate(Paper_Ball) as GameObject;
        else if(Global.game_obj == "Paper_Plane")
            temp_Paper_Plane = Instantiate(Paper_Plane) as GameObject;
        else if(Global.game_obj == "Can")
            temp_Can = Instantiate(Can) as GameObject;
        else if(Global.game_obj == "Tennis_Ball")
            temp_Tennis_Ball = Instantiate(Tennis_Ball) as GameObject;
        else if(Global.game_obj == "Magic_Ball")
            temp_Magic_Ball = Instantiate(Magic_Ball) as GameObject;

        // Example: 3.7 with lor 0 becomes -3.7, a wind to the left.
        swingFactor = Random.Range(2.5f,5.01f);
        lor = Random.Range(0,2);
        if (lor==0)
            swingFactor = swingFactor * -1;
    }

    public void Update()
    {
        // isrec is raised by doAction on a throw; it is handled once, on the next frame.
        if (Global.isrec)
        {
            Global.isrec = false;
            

            // The current object reference is passed now, so overwriting the field in recreate
            // does not change which object is destroyed 10 s later.
            if(Global.game_obj == "Paper_Ball")
                StartCoroutine(destroy(temp_Paper_Ball));
            else if(Global.game_obj == "Paper_Plane")
                StartCoroutine(destroy(temp_Paper_Plane));
            else if(Global.game_obj == "Can")
                StartCoroutine(destroy(temp_Can));
            else if(Global.game_obj == "Tennis_Ball")
                StartCoroutine(destroy(temp_Tennis_Ball));
            else if(Global.game_obj == "Magic_Ball")
                StartCoroutine(destroy(temp_Magic_Ball));

            StartCoroutine(recreate());
        }

        // Each out adds 10 times the chain length: three outs in a row give 10, 20 and 30, so 60
        // in all.
        if (Global.isout)
        {
            Global.isout = false;
            
            xfactor = xfactor + 1;
            score = score + 10*xfactor;
            score_anim = true;


            // The out that follows a charged power shot is the power shot: it earns 20 extra
            // seconds and starts the bonus slide.
            if (power_shot == true)
            {
                 if(PlayerPrefs.GetInt("sound") == 0)
                    audio.PlayOneShot(clap);
					
                ps_ach = true;
                Global.out_count = 0;
                power_shot = false;
                rem_time += 20;               
                Debug.Log("Power Shot Achieved!!!");
            }
            else
            {
                 // A normal out counts toward the next power shot and rewinds the bonus slide for
                 // its next showing.
                 Global.out_count = Global.out_count + 1;
                 ps_ach = false;
                 umango = 0.0f;
            }

            // The fifth normal out charges the power shot; after a power-shot out the count is 0,
            // so this cannot fire again at once.
            if (Global.out_count == 5)
            {
                power_shot = true;
                Debug.Log("This Is Power Shot NOW!!!");    
            }

        }
        else if (Global.ismiss)
        {
            // A miss only resets the counter when a power shot is charged; otherwise out_count
            // keeps its progress and only the multiplier is lost.
            if (power_shot)
            {
                power_shot = false;
                Global.out_count = 0;
                Debug.Log("Power Shot MISSED!!!");                
            }

            Global.ismiss = false;
            
            xfactor = 0;
        }


        // In the editor a mouse press and release stand in for a touch.
        if (Application.isEditor)
        {
            if (Input.GetMouseButtonDown(0))
                startPos = Input.mousePosition;
            if (Input.GetMouseButtonUp(0))
            {
                endPos = Input.mousePosition;
                doAction();
            }
        }

        // Only the first touch is read, on every platform.
        if (Input.touchCount > 0)
        {
            Touch myTouch = Input.GetTouch(0);
            TouchPhase myPhase = Input.GetTouch(0).phase;

            if (myPhase == TouchPhase.Began)
                startPos = myTouch.position;
            else if (myPhase == TouchPhase.Ended)
            {
                endPos = myTouch.position;
                doAction();
            }
        }
    }

    IEnumerator recreate()
    {
        yield return new WaitForSeconds(1f);
        shoot = false;
        
        if(Global.game_obj == "Paper_Ball")
            temp_Paper_Ball = Instantiate(Paper_Ball) as GameObject;
        else if(Global.game_obj == "Paper_Plane")
            temp_Paper_Plane = Instantiate(Paper_Plane) as GameObject;
        else if(Global.game_obj == "Can")
            temp_Can = Instantiate(Can) as GameObject;
        else if(Global.game_obj == "Tennis_Ball")
            temp_Tennis_Ball = Instantiate(Tennis_Ball) as GameObject;
        else if(Global.game_obj == "Magic_Ball")
            temp_Magic_Ball = Instantiate(Magic_Ball) as GameObject;

        swingFactor = Random.Range(2.5f,5.01f);
        lor = Random.Range(0,2);
        if (lor==0)
            swingFactor = swingFactor * -1;
        obj_change = true;
    }

    IEnumerator destroy(GameObject mamu)
    {
        yield return new WaitForSeconds(10f);
        Destroy(mamu);
    }

    void doAction()
    {
        // Swipe vector in pixels, end minus start.
        force = endPos - startPos;


        // A throw needs a swipe longer than 50 pixels that goes upward, with no throw in flight
        // and play running and not paused or over.
        if (force.magnitude > 50 && force.y > 0 && !shoot && !isGameOver && !isGamePause && game_start)
        {
            // Update sees this next frame and schedules the cleanup and the respawn one second
            // later, which also clears shoot.
            Global.isrec = true;
            shoot = true;

            if(PlayerPrefs.GetInt("sound") == 0)
                audio.PlayOneShot(throww);

            if (Global.game_obj == "Paper_Ball")
            {
                rotate_obj = temp_Paper_Ball;


                // Sideways force follows the swipe, clamped per object; upward and forward forces
                // are fixed.
                force.x = Mathf.Clamp(force.x, -690f, 690f);
                temp_Paper_Ball.rigidbody.AddForce(force.x, 1700f, 580f);
                temp_Paper_Ball.rigidbody.AddTorque(0f, 180f, 0f);

                // Thirteen sideways pushes from 0.15 s to 0.5 s, rising to a peak at 0.35 s and
                // falling again, curve the throw with the wind. Casts truncate toward zero:
                // swingFactor -3.2 gives a peak of (int)(-224) = -224. All land before the respawn
                // at 1 s.
                StartCoroutine(effect(0.15f, (int)(swingFactor * 5)));
                StartCoroutine(effect(0.20f, (int)(swingFactor * 10)));
                StartCoroutine(effect(0.25f, (int)(swingFactor * 20)));
                StartCoroutine(effect(0.275f, (int)(swingFactor * 30)));
                StartCoroutine(effect(0.30f, (int)(swingFactor * 40)));
                StartCoroutine(effect(0.325f, (int)(swingFactor * 50)));
                StartCoroutine(effect(0.35f, (int)(swingFactor * 70)));
                StartCoroutine(effect(0.375f, (int)(swingFactor * 50)));
                StartCoroutine(effect(0.40f, (int)(swingFactor * 40)));
                StartCoroutine(effect(0.425f, (int)(swingFactor * 30)));
                StartCoroutine(effect(0.45f, (int)(swingFactor * 20)));
                StartCoroutine(effect(0.475f, (int)(swingFactor * 10)));
                StartCoroutine(effect(0.50f, (int)(swingFactor * 5)));
            }
            else if (Global.game_obj == "Paper_Plane")
            {
                rotate_obj = temp_Paper_Plane;

            
                temp_Paper_Plane.rigidbody.AddForce(force.x, 2000f, 1000f);

                // Plain (int)swingFactor truncates the fraction: 3.9 gives a push of 3.
                StartCoroutine(effect(0.15f, (int)swingFactor));
                StartCoroutine(effect(0.20f, (int)(swingFactor * 5)));
                StartCoroutine(effect(0.25f, (int)(swingFactor * 10)));
                StartCoroutine(effect(0.275f, (int)(swingFactor * 20)));
                StartCoroutine(effect(0.30f, (int)(swingFactor * 30)));
                StartCoroutine(effect(0.325f, (int)(swingFactor * 40)));
                StartCoroutine(effect(0.35f, (int)(swingFactor * 50)));
                StartCoroutine(effect(0.375f, (int)(swingFactor * 40)));
                StartCoroutine(effect(0.40f, (int)(swingFactor * 30)));
                StartCoroutine(effect(0.425f, (int)(swingFactor * 20)));
                StartCoroutine(effect(0.45f, (int)(swingFactor * 10)));
                StartCoroutine(effect(0.475f, (int)(swingFactor * 5)));
                StartCoroutine(effect(0.50f, (int)(swingFactor)));
            }
            else if (Global.game_obj == "Can")
            {
                rotate_obj = temp_Can;

                force.x = Mathf.Clamp(force.x, -680f, 680f);
                temp_Can.rigidbody.AddForce(force.x, 2500f, 500f);
                temp_Can.rigidbody.AddTorque(360f, 45f, 180f);


                StartCoroutine(effect(0.15f, (int)(swingFactor * 5)));
                StartCoroutine(effect(0.20f, (int)(swingFactor * 15)));
                StartCoroutine(effect(0.25f, (int)(swingFactor * 25)));
                StartCoroutine(effect(0.275f, (int)(swingFactor * 35)));
                StartCoroutine(effect(0.30f, (int)(swingFactor * 45)));
                StartCoroutine(effect(0.325f, (int)(swingFactor * 55)));
                StartCoroutine(effect(0.35f, (int)(swingFactor * 70)));
                StartCoroutine(effect(0.375f, (int)(swingFactor * 55)));
                StartCoroutine(effect(0.40f, (int)(swingFactor * 45)));
                StartCoroutine(effect(0.425f, (int)(swingFactor * 35)));
                StartCoroutine(effect(0.45f, (int)(swingFactor * 25)));
                StartCoroutine(effect(0.475f, (int)(swingFactor * 15)));
                StartCoroutine(effect(0.50f, (int)(swingFactor * 5)));
            }
            else if (Global.game_obj == "Tennis_Ball")
            {
                rotate_obj = temp_Tennis_Ball;
                force.x = Mathf.Clamp(force.x, -650f, 650f);
                temp_Tennis_Ball.rigidbody.AddForce(force.x, 2500f, 550f);
                temp_Tennis_Ball.rigidbody.AddTorque(0f, 180f, 0f);

                StartCoroutine(effect(0.15f, (int)(swingFactor * 5)));
                StartCoroutine(effect(0.20f, (int)(swingFactor * 15)));
                StartCoroutine(effect(0.25f, (int)(swingFactor * 25)));
                StartCoroutine(effect(0.275f, (int)(swingFactor * 35)));
                StartCoroutine(effect(0.30f, (int)(swingFactor * 45)));
                StartCoroutine(effect(0.325f, (int)(swingFactor * 55)));
                StartCoroutine(effect(0.35f, (int)(swingFactor * 70)));
                StartCoroutine(effect(0.375f, (int)(swingFactor * 55)));
                StartCoroutine(effect(0.40f, (int)(swingFactor * 45)));
                StartCoroutine(effect(0.425f, (int)(swingFactor * 35)));
                StartCoroutine(effect(0.45f, (int)(swingFactor * 25)));
                StartCoroutine(effect(0.475f, (int)(swingFactor * 15)));
                StartCoroutine(effect(0.50f, (int)(swingFactor * 5)));
            }
            else if (Global.game_obj == "Magic_Ball")
            {
                rotate_obj = temp_Magic_Ball;
                force.x = Mathf.Clamp(force.x, -720f, 720f);
                temp_Magic_Ball.rigidbody.AddForce(force.x, 2000f, 700f);
                temp_Magic_Ball.rigidbody.AddTorque(0f, 180f, 0f);

                StartCoroutine(effect(0.15f, (int)swingFactor));
                StartCoroutine(effect(0.20f, (int)(swingFactor * 5)));
                StartCoroutine(effect(0.25f, (int)(swingFactor * 10)));
                StartCoroutine(effect(0.275f, (int)(swingFactor * 20)));
                StartCoroutine(effect(0.30f, (int)(swingFactor * 30)));
                StartCoroutine(effect(0.325f, (int)(swingFactor * 40)));
                StartCoroutine(effect(0.35f, (int)(swingFactor * 50)));
                StartCoroutine(effect(0.375f, (int)(swingFactor * 40)));
                StartCoroutine(effect(0.40f, (int)(swingFactor * 30)));
                StartCoroutine(effect(0.425f, (int)(swingFactor * 20)));
                StartCoroutine(effect(0.45f, (int)(swingFactor * 10)));
                StartCoroutine(effect(0.475f, (int)(swingFactor * 5)));
                StartCoroutine(effect(0.50f, (int)(swingFactor)));
            }
        }
    }

    /// <summary>
    /// Pushes the current object of the chosen kind along x by forceFactor times a per-object
    /// constant: Paper_Ball with forceFactor -224 gets -80.64. The object is looked up when the
    /// delay ends, not when the throw began.
    /// </summary>
    public IEnumerator effect(float delayFactor, int forceFactor)
    {
        yield return new WaitForSeconds(delayFactor);

        if (Global.game_obj == "Paper_Ball")
            temp_Paper_Ball.rigidbody.AddForce(new Vector3(0.36f, 0f, 0f) * forceFactor);
        else if (Global.game_obj == "Paper_Plane")
            temp_Paper_Plane.rigidbody.AddForce(new Vector3(0.30f, 0f, 0f) * forceFactor);
        else if (Global.game_obj == "Can")
            temp_Can.rigidbody.AddForce(new Vector3(0.35f, 0f, 0f) * forceFactor);
        else if (Global.game_obj == "Tennis_Ball")
            temp_Tennis_Ball.rigidbody.AddForce(new Vector3(0.38f, 0f, 0f) * forceFactor);
        else if (Global.game_obj == "Magic_Ball")
            temp_Magic_Ball.rigidbody.AddForce(new Vector3(0.75f, 0f, 0f) * forceFactor);
    }

    public void OnGUI()
    {
        // Scaling by screen over reference size lets every rect below be given in 1280x800 units.
        float scalewidth = Screen.width / native_width;
        float scaleheight = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalewidth, scaleheight, 1));


        // Only one screen is drawn per call, in priority order: game over, pause, play, intro
        // text.
        if (isGameOver)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 1280, 800), dark);
            GUI.DrawTexture(new Rect((native_width / 2) - 263, (native_height / 2) - 58, 527f, 117f), gameover);

            if (GUI.Button(new Rect((native_width / 2) - 290, 500f, 313f, 58f), "", mainmenu))
                Application.LoadLevel("MainMenu");
            // Reloading the loaded level starts a fresh round; Start restores timeScale.
            if (GUI.Button (new Rect(715f, 500f, 191f, 58f), "", restart))
				Application.LoadLevel(Application.loadedLevelName);


            GUI.Label(new Rect(0f, 80f, native_width, 100f), "Your Score is " + score, gpgo);
            GUI.Label(new Rect(0f, 180f, native_width, 100f), "Best Score is " + high, gpgo);

            
        }
        else if (isGamePause)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 1280, 800), dark);
            GUI.DrawTexture(new Rect((native_width / 2) - 320, (native_height / 2) - 66, 640f, 133f), gamepause);

            if (GUI.Button(new Rect(220f, 500f, 313f, 58f), "", mainmenu))
                Application.LoadLevel("MainMenu");
            if (GUI.Button(new Rect((native_width / 2) - 80, 500f, 191f, 58f), "", restart))
                Application.LoadLevel(Application.loadedLevelName);
            // Resume is the only way back from pause without a reload.
            if (GUI.Button(new Rect((native_width / 2) + 180, 500f, 191f, 58f), "", resume))
            {
                isGamePause = false;
                Time.timeScale = 1;
            }

        }
        else if (game_start)
        {
            if (GUI.Button(new Rect(native_width - 130, native_height - 130, 100, 100), "", pause))
            {
                isGamePause = true;
                // A timeScale of 0 stops physics and coroutine waits, and makes Time.deltaTime 0,
                // so the clock freezes too.
                Time.timeScale = 0;
            }

            if (rem_time > 1)
            {
                // OnGUI runs more than once per frame, so only the repaint call takes off the
                // frame's time.
                if (Event.current.type == EventType.Repaint)
                    rem_time = rem_time - Time.deltaTime;
                GUI.DrawTexture(new Rect(native_width - time_bg.width - 85, 20f, time_bg.width + 85, time_bg.height), time_bg);
                // Shown as minutes and seconds, both floored: 65.4 s gives "Time: 01 : 05"; the
                // leading "0" assumes under 10 minutes.
                if (Mathf.FloorToInt(rem_time % 60) < 10)
                    GUI.Label(new Rect(native_width - 280, 10, 100, 100), "Time: " + "0" + Mathf.FloorToInt(rem_time / 60).ToString() + " : 0" + Mathf.FloorToInt(rem_time % 60).ToString(), labelStyle);
                else
                    GUI.Label(new Rect(native_width - 280, 10, 100, 100), "Time: " + "0" + Mathf.FloorToInt(rem_time / 60).ToString() + " : " + Mathf.FloorToInt(rem_time % 60).ToString(), labelStyle);
            }
            else
            {
                // Reached once the clock is at 1 s or below; isGameOver then diverts later calls,
                // so this runs once per round.
                Time.timeScale = 0;

                // The assignment inside the call also updates the best shown on the game-over
                // screen.
                if (score > high)
                    PlayerPrefs.SetInt("office_high", high = score);

                isGameOver = true;
                Debug.Log("GAME OVER");

                // Shows an interstitial ad as the game ends.
                ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
                ChartBoostAndroid.onStart();
                ChartBoostAndroid.showInterstitial("default");
            }

            GUI.DrawTexture(new Rect(native_width / 2 - wind_bg.width / 2, 280f, wind_bg.width, wind_bg.height), wind_bg);
            // The wind is shown with two truncated decimals, the fraction padded to two digits.
            GUI.Label(new Rect((native_width / 2) - 40, 272, 200, 100), Mathf.FloorToInt(Mathf.Abs(swingFactor)).ToString() + "." + Mathf.FloorToInt((Mathf.Abs(swingFactor) % 1) * 100).ToString("00"), labelStyle);

            // The arrow texture shows the wind's side from the sign of swingFactor.
            if (swingFactor < 0)
                GUI.DrawTexture(new Rect(native_width / 2 - left_bg.width / 2, native_height / 2 - left_bg.height / 2, left_bg.width, left_bg.height), left_bg);
            else
                GUI.DrawTexture(new Rect(native_width / 2 - rite_bg.width / 2, native_height / 2 - rite_bg.height / 2, rite_bg.width, rite_bg.height), rite_bg);


            GUI.DrawTexture(new Rect(0f, 20f, score_bg.width + 20, score_bg.height), score_bg);
            GUI.Label(new Rect(10, 10, 300, 100), "Score: " + score.ToString(), labelStyle);

            GUI.DrawTexture(new Rect(0f, 170f, score_bg.width + 20, score_bg.height), score_bg);
            GUI.Label(new Rect(10, 160, 300, 100), "Best: " + high.ToString(), labelStyle);

            GUI.DrawTexture(new Rect(native_width - time_bg.width - 40, 160, time_bg.width + 40, time_bg.height), time_bg);
            GUI.Label(new Rect(native_width - 235, 150, 100, 100), "Power Shot", labelStyle);

            GUI.DrawTexture(new Rect(native_width - 425, 250, empty_bar.width, empty_bar.height), empty_bar);

            // The bar fills in fifths: integer division of the texture width, so a 200-pixel bar
            // grows 40 per out.
            if (Global.out_count < 5)
                GUI.DrawTexture(new Rect(native_width - 421, 252, (running_bar.width / 5) * Global.out_count, running_bar.height), running_bar);
            else
            {
                GUI.DrawTexture(new Rect(native_width - 421, 252, running_bar.width, running_bar.height), full_bar);
                GUI.Label(new Rect(native_width - 380, 285, 380, 100), "POWER THROW...", labelStyle);
            }

            // variable reaches exactly 350 once mango is 1 or more, since Lerp clamps; the check
            // before the update then resets on the next call, after one draw at 350.
            if (score_anim)
            {
                if (variable == 350)
                {
                    score_anim = false;
                    mango = 0.0f;
                    variable = 0.0f;
                }

                // Half the elapsed time per repaint, so the label takes about 2 s to rise from 430
                // to 350. A new out mid-rise does not restart it.
                if (Event.current.type == EventType.Repaint)
                    mango += Time.deltaTime / 2;
                variable = Mathf.Lerp(430, 350, mango);
                GUI.Label(new Rect(native_width / 2 - 100, variable, 200, 200), "10 X " + xfactor.ToString(), factor);


            }

            if (ps_ach)
            {
                // A fifth of the elapsed time, so the texture takes about 5 s to cross from the
                // right edge to just off the left; Lerp clamps, so it then stays off-screen while
                // ps_ach holds.
                if (Event.current.type == EventType.Repaint)
                    umango += Time.deltaTime / 5;
                uvariable = Mathf.Lerp(native_width, -twenty.width, umango);
                GUI.DrawTexture(new Rect(uvariable, (native_height / 2) - twenty.height / 2, twenty.width, twenty.height), twenty);
            }

        }
        else if (start_tex)
        {
            GUI.DrawTexture(new Rect((native_width / 2) - (start_text.width / 2), (native_height / 2) - (start_text.height / 2), start_text.width, start_text.height), start_text);
        }


    }

    public void Main(){}
}
