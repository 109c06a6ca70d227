using UnityEngine;

[System.Serializable]
public class Success : MonoBehaviour {

	public GameObject popup;//to show the popup notification in UI
	GameObject temp_popup;//to store temporary popup value
	
	public AudioClip pb_bin,tc_bin,tb_bin,pp_bin;//paper_ball bin sound,tincan bin sound,tennisball bin sound,pingpongball bin sound
					
	public void  OnCollisionEnter ( Collision collision  ){
		
		// Aeroplane objects count as hits but play no clip.
		if(collision.gameObject.name == "Magic_Ball_Lounge(Clone)"
		   || collision.gameObject.name == "Tennis_Ball_Lounge(Clone)"
		   || collision.gameObject.name == "Can_Lounge(Clone)"
		   || collision.gameObject.name == "Aeroplane_Lounge(Clone)"
		   || collision.gameObject.name == "Paper_Ball_Lounge(Clone)"){
			
			if(PlayerPrefs.GetInt("sound") == 0){
			   	
			   	if(collision.gameObject.name == "Magic_Ball_Lounge(Clone)"){//check the object type and play the respective sound
	        		audio.PlayOneShot(pp_bin);
				}
				else if(collision.gameObject.name == "Tennis_Ball_Lounge(Clone)"){
			        audio.PlayOneShot(tb_bin);
			    }
			    else if(collision.gameObject.name == "Can_Lounge(Clone)"){
			        audio.PlayOneShot(tc_bin);
			    }
			    else if(collision.gameObject.name == "Paper_Ball_Lounge(Clone)"){
			        audio.PlayOneShot(pb_bin);
			    }
			}
			// Set regardless of the sound pref, before the object is destroyed.
			Global.isout = true;//if the ball is touch out boundary then set it true
			temp_popup = (GameObject)Instantiate(popup);//show the popup notification

			Destroy(collision.gameObject);//destroy th ball
		}
		
		
	}

}
