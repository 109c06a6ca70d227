using UnityEngine;

[System.Serializable]
public class OfficeBin : MonoBehaviour {

	public GameObject popup;//to show the popup notification in UI
	GameObject temp_popup;//to store temporary popup value
	
	public AudioClip pb_bin,tc_bin,tb_bin,pp_bin;//paper_ball bin sound,tincan bin sound,tennisball bin sound,pingpongball bin sound
		
	public void  OnCollisionEnter ( Collision collision  ){
		
		// "Aeroplane" objects are accepted without a sound, since none of the four clips is chosen
		// for them.
		if(collision.gameObject.name == "Magic_Ball_Office(Clone)"
		   || collision.gameObject.name == "Tennis_Ball_Office(Clone)"
		   || collision.gameObject.name == "Can_Office(Clone)"
		   || collision.gameObject.name == "Aeroplane_Office(Clone)"
		   || collision.gameObject.name == "Paper_Ball_Office(Clone)"){
			
			if(PlayerPrefs.GetInt("sound") == 0){
				
			    if(collision.gameObject.name == "Magic_Ball_Office(Clone)"){//check the object type and play the respective sound
	        		audio.PlayOneShot(pp_bin);
				}
				else if(collision.gameObject.name == "Tennis_Ball_Office(Clone)"){
			        audio.PlayOneShot(tb_bin);
			    }
			    else if(collision.gameObject.name == "Can_Office(Clone)"){
			        audio.PlayOneShot(tc_bin);
			    }
			    else if(collision.gameObject.name == "Paper_Ball_Office(Clone)"){
			        audio.PlayOneShot(pb_bin);
			    }
			}

			// Set whether or not sound is on; what the game does with the flag happens elsewhere.
			Global.isout = true;//if the ball is touch out boundary then set it true
			temp_popup = (GameObject)Instantiate(popup);//show the popup notification
			
			
			// Destroyed after the flag is set, so one collision signals once per object.
			Destroy(collision.gameObject);//destroy th ball
		    
		}
		

	}

}
