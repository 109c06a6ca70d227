using UnityEngine;

[System.Serializable]
public class RoomBin : MonoBehaviour {

	public GameObject popup;//to show the popup notification in UI
	GameObject temp_popup;//to store temporary popup value
		
	public AudioClip pb_bin,tc_bin,tb_bin,pp_bin;//paper_ball bin sound,tincan bin sound,tennisball bin sound,pingpongball bin sound
		
	public void  OnCollisionEnter ( Collision collision  ){
		
		// Name matching ties this bin to the room prefabs; objects from other scenes are ignored.
		if(collision.gameObject.name == "Magic_Ball_Room(Clone)"
		   || collision.gameObject.name == "Tennis_Ball_Room(Clone)"
		   || collision.gameObject.name == "Can_Room(Clone)"
		   || collision.gameObject.name == "Aeroplane_Room(Clone)"
		   || collision.gameObject.name == "Paper_Ball_Room(Clone)"){
			
			if(PlayerPrefs.GetInt("sound") == 0){
			   	
			   	if(collision.gameObject.name == "Magic_Ball_Room(Clone)"){//check the object type and play the respective sound
	        		audio.PlayOneShot(pp_bin);
				}
				else if(collision.gameObject.name == "Tennis_Ball_Room(Clone)"){
			        audio.PlayOneShot(tb_bin);
			    }
			    else if(collision.gameObject.name == "Can_Room(Clone)"){
			        audio.PlayOneShot(tc_bin);
			    }
			    else if(collision.gameObject.name == "Paper_Ball_Room(Clone)"){
			        audio.PlayOneShot(pb_bin);
			    }
			}
			
			// Set even with sound off; only the clip playback depends on the pref.
			Global.isout = true;//if the ball is touch out boundary then set it true
			temp_popup = (GameObject)Instantiate(popup);//show the popup notification
			
			
			// Removing the object stops further collisions from repeating the hit.
			Destroy(collision.gameObject);//destroy th ball
		    
		}
		

	}
}
