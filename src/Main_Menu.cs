using UnityEngine;

[System.Serializable]
public class Main_Menu : MonoBehaviour {

	private float native_width;
	private float native_height;
	bool ishelp;
	bool isplay;
	bool ismode;
	bool isobj;
	bool isquit;
	bool canmove;
	
	Vector2 scrollPosition=Vector2.zero;
	
	public GUIStyle btn,play,sound_on,sound_off,music_on,music_off,help,btn_bedroom,btn_lounge,btn_office,btn_paperball,btn_tennisball,btn_tincan,btn_pingpong,tryme,yes,no,help_close;
	public Texture bg,quit_bg,help_bg,help_text,text,sel_obj;
	public AudioClip bg_music,click_sound;

	// Use this for initialization
	public void  Start (){
		
		PluginManager.InitializeLeadBoldAdForUnity("YOUR_LEADBOLT_SECTION_ID");//Initialise Leadbolt
		
		if(PlayerPrefs.GetInt("music") == 0)//play sound if music is on
	    {
	    	audio.loop = true;
	    	audio.clip = bg_music;
	    	audio.Play();
	    }
		
		isplay = true;//main menu screen with play,help,sound and music enabled
		ishelp = false;
		ismode = false;//mode option with bedroom,lounge and office
		isobj = false;//object selection paperball,tincan, tennisball and pingpongball
		isquit = false;//OnLeave
		canmove = false;
		
		// All GUI rects below are laid out in this 1280x800 space and scaled to the real screen in
		// OnGUI.
		native_width = 1280;//native resolution for all device
    	native_height = 800;//native resolution for all device
	}
	
	// Update is called once per frame
	public void  Update (){
	    if (Input.GetKeyDown(KeyCode.Escape)) {//on pressing back button
			
			if(PlayerPrefs.GetInt("sound") == 0){
				audio.PlayOneShot(click_sound);//play click sound if sound is on
			}
			
			// Checked in this order, and each branch clears every other flag, so only one branch
			// runs per key press.
			if(isplay){//exit main menu and show OnLeave page
				isplay = false;
				ishelp = false;
				ismode = false;
				isobj = false;
				isquit = true;
			}
			else if(ismode){//back to main menu
				isplay = true;
				ishelp = false;
				ismode = false;
				isobj = false;
				isquit = false;
			}
			else if(isobj){//back to select mode
				isplay = false;
				ishelp = false;
				ismode = true;
				isobj = false;
				isquit = false;
			}
			else if(isquit){//back to main menu
				isplay = true;
				ishelp = false;
				ismode = false;
				isobj = false;
				isquit = false;
			}
			else if(ishelp){//back to main menu
				isplay = true;
				ishelp = false;
				ismode = false;
				isobj = false;
				isquit = false;
			}
	    }
	}
	
	public void  OnGUI (){
		
		// Example: on a 1920x1080 screen rx = 1.5 and ry = 1.35, so a 300x300 button draws at
		// 450x405; the aspect is not preserved.
		float rx = Screen.width/native_width;//for resizing the texture with respect to native width and height
   		float ry = Screen.height/native_height;//for resizing the texture with respect to native width and height
    	// Set before any drawing so that every rect in this call is scaled by the matrix.
    	GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));//for resizing the texture with respect to native width and height
    	
    	GUI.DrawTexture(new Rect(0,0,native_width,native_height),bg);//ind bg
    	
    	if(isplay){//show main menu
    		
    		if(GUI.Button(new Rect(0,0,256,256),string.Empty,tryme)){//show ad
				PluginManager.InitializeLeadBoldAdForUnity("YOUR_LEADBOLT_AD_SECTION_ID");
			}

			GUI.DrawTexture(new Rect(50,130,text.width,text.height),text);//title


			if(GUI.Button(new Rect(835,225,300,300),string.Empty,play)){//go to the enxt cscreen, select mode
				
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
				
				isplay = false;
				ishelp = false;
				ismode = true;
				isobj = false;
				isquit = false;
			}

			// The music button shows the current state; pressing it flips the pref and starts or
			// stops the looping clip at once.
			if(PlayerPrefs.GetInt("music") == 0){//check music on or off

				if(GUI.Button(new Rect(native_width - 600,530,211,206),string.Empty,music_on)){//if music is on then it produces backgrond sound else don't
					if(PlayerPrefs.GetInt("sound") == 0){
						audio.PlayOneShot(click_sound);//play click sound if sound is on
					}
					// 1 means off; the pref is written before the sound check so later calls this
					// frame see the new value.
					PlayerPrefs.SetInt("music",1);
					audio.Stop();
				}
			}
			else{
				if(GUI.Button(new Rect(native_width - 600,530,211,206),string.Empty,music_off)){//if music is on then it produces backgrond sound else don't
					if(PlayerPrefs.GetInt("sound") == 0){
						audio.PlayOneShot(click_sound);//play click sound if sound is on
					}
					PlayerPrefs.SetInt("music",0);
					
					
					//play
				    	audio.loop = true;
				    	audio.clip = bg_music;
				    	audio.Play();
				}
			}

			// No click sound when switching sound off, because the new off state applies right
			// away.
			if(PlayerPrefs.GetInt("sound") == 0){//check sound is on or off

				if(GUI.Button(new Rect(native_width - 420,530,211,206),string.Empty,sound_on)){
					PlayerPrefs.SetInt("sound",1);
				}
			}
			else{
				if(GUI.Button(new Rect(native_width - 420,530,211,206),string.Empty,sound_off)){
					// This check never passes here, since this branch only runs while the "sound"
					// pref is nonzero.
					if(PlayerPrefs.GetInt("sound") == 0){
						audio.PlayOneShot(click_sound);//play click sound if sound is on
					}
					PlayerPrefs.SetInt("sound",0);
				}
			}

			if(GUI.Button(new Rect(native_width - 240,530,211,206),string.Empty,help)){//go to the help page
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
				isplay = false;
				ishelp = true;
				ismode = false;
				isobj = false;
				isquit = false;
			}
    	}
    	else if(ismode){//to show mode selection
    		
    		// The else-if chain lets only one room register per frame; the chosen room is kept in
    		// Global.CURRENT_MODE for the object screen.
    		if(GUI.Button(new Rect(55,35,525,409),"Bed Room",btn_bedroom)){
    			if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
    			Global.CURRENT_MODE = "Bed_Room";
    			isplay = false;
				ishelp = false;
				ismode = false;
				isobj = true;
				isquit = false;
			}
			else if(GUI.Button(new Rect(700,35,525,409),"Lounge",btn_lounge)){
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
				Global.CURRENT_MODE = "Lounge";
				isplay = false;
				ishelp = false;
				ismode = false;
				isobj = true;
				isquit = false;
			}
			else if(GUI.Button(new Rect(native_width/2 - 262,native_height- 420,525,409),"Office",btn_office)){
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
				Global.CURRENT_MODE = "Office";
				isplay = false;
				ishelp = false;
				ismode = false;
				isobj = true;
				isquit = false;
			}
    	}
    	else if(isobj){//to show please select any object
    	
    		GUI.DrawTexture(new Rect(native_width / 2 - sel_obj.width /2 ,100,sel_obj.width,sel_obj.height),sel_obj);
    	
    		if(GUI.Button(new Rect(30,250,599,217),"Paper Ball",btn_paperball)){
    			if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
    			// The scene loaded is named after CURRENT_MODE; if the mode matches none of the
    			// three, no scene loads and the menu stays on this screen.
    			Global.game_obj = "Paper_Ball";
    			
    			//load based on mode argument
    			if(Global.CURRENT_MODE == "Bed_Room"){
	    			Application.LoadLevel("Bed_Room");
	    		}
	    		else if(Global.CURRENT_MODE == "Lounge"){
	    			Application.LoadLevel("Lounge");
	    		}
	    		else if(Global.CURRENT_MODE == "Office"){
	    			Application.LoadLevel("Office");
	    		}
			}
			else if(GUI.Button(new Rect(native_width - 600,250,599,217),"Tin Can",btn_tincan)){
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
				Global.game_obj = "Can";//object selection
				//load based on mode argument
				if(Global.CURRENT_MODE == "Bed_Room"){
	    			Application.LoadLevel("Bed_Room");
	    		}
	    		else if(Global.CURRENT_MODE == "Lounge"){
	    			Application.LoadLevel("Lounge");
	    		}
	    		else if(Global.CURRENT_MODE == "Office"){
	    			Application.LoadLevel("Office");
	    		}
			}
			else if(GUI.Button(new Rect(30,500,599,217),"Tennis Ball",btn_tennisball)){
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
				Global.game_obj = "Tennis_Ball";//object selection
				//load based on mode argument
				if(Global.CURRENT_MODE == "Bed_Room"){
	    			Application.LoadLevel("Bed_Room");
	    		}
	    		else if(Global.CURRENT_MODE == "Lounge"){
	    			Application.LoadLevel("Lounge");
	    		}
	    		else if(Global.CURRENT_MODE == "Office"){
	    			Application.LoadLevel("Office");
	    		}
			}
			else if(GUI.Button(new Rect(native_width - 600,500,599,217),"Ping-Pong Ball",btn_pingpong)){
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
				// The ping-pong button stores "Magic_Ball", the name the bins and miss detectors
				// test for.
				Global.game_obj = "Magic_Ball";//object selection
				//load based on mode argument
				if(Global.CURRENT_MODE == "Bed_Room"){
	    			Application.LoadLevel("Bed_Room");
	    		}
	    		else if(Global.CURRENT_MODE == "Lounge"){
	    			Application.LoadLevel("Lounge");
	    		}
	    		else if(Global.CURRENT_MODE == "Office"){
	    			Application.LoadLevel("Office");
	    		}
			}
			
    	}
    	else if(isquit){
    		
    		GUI.DrawTexture(new Rect(native_width / 2 - quit_bg.width / 2,native_height / 2 - quit_bg.height / 2,quit_bg.width,quit_bg.height),quit_bg);
    		// Quitting plays no click sound, since the app closes straight away.
    		if(GUI.Button(new Rect(native_width / 2 - 300,475,230,114),string.Empty,yes)){
				Application.Quit();
			}
			if(GUI.Button(new Rect(native_width / 2 + 70,475,230,114),string.Empty,no)){
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
    			isplay = true;
				ishelp = false;
				ismode = false;//mode option with bedroom,lounge and office
				isobj = false;//object selection paperball,tincan, tennisball and pingpongball
				isquit = false;
			}
    	}
    	else if(ishelp){
    		
    		GUI.DrawTexture(new Rect(native_width / 2 - help_bg.width / 2,native_height / 2 - help_bg.height / 2,help_bg.width,help_bg.height),help_bg);
			
			// The close button sits on the help panel's top-right corner, 60 in from the right
			// edge and 30 above the top.
			if(GUI.Button(new Rect(native_width / 2 + help_bg.width / 2 - 60,native_height/ 2 - help_bg.height / 2 -30,92,92),string.Empty,help_close)){
				
				if(PlayerPrefs.GetInt("sound") == 0){
					audio.PlayOneShot(click_sound);//play click sound if sound is on
				}
				
				isplay = true;
				ishelp = false;
				ismode = false;//mode option with bedroom,lounge and office
				isobj = false;//object selection paperball,tincan, tennisball and pingpongball
				isquit = false;
			}
			// The view is 965x480 over 947x1481 of content, so only vertical scrolling is needed;
			// the offset is kept in scrollPosition between frames.
			scrollPosition = GUI.BeginScrollView(new Rect(native_width/2 - 475,230,965,480), scrollPosition, new Rect(0,0,947,1481));//help page with scrolling screen
				GUI.DrawTexture(new Rect(0,0,947,1481),help_text);
	        GUI.EndScrollView();
    		
    	}
    }
 

}
