/*
 * Slides its object's y from -14.5 up to -6, back down to -14.5, then destroys it, keeping x and
 * z; count moves 0 to 3 and mango holds the Lerp progress.
 */
using UnityEngine;

[System.Serializable]
public class Popup : MonoBehaviour {

	float variable = 0;
	float mango = 0;
	int count = 0;
	
	// Use this for initialization
	public void  Start (){
		
		count = 0;
		mango = 0;
		variable = 0;
	}
	
	// Update is called once per frame
	public void  Update (){
		
		 if (count == 0) {
         	 // Exact equality holds because Mathf.Lerp clamps mango at 1, which yields exactly -6
         	 // after about one second.
         	 if (this.transform.position.y == -6)
         	 {
		         mango = 0;
		         variable = 0;
		         count = 1;
		         return;
		     }
		     mango+=Time.deltaTime * 1;
		     variable = Mathf.Lerp(-14.5f ,-6 ,mango);
		     this.transform.position = new Vector3(this.transform.position.x, variable, this.transform.position.z);
      	}
	     else if(count == 1){//moving the popup down

	         if (this.transform.position.y == -14.5f)
		     {
		         count = 2;
		     }
		     mango += Time.deltaTime * 1.5f;
		     variable = Mathf.Lerp(-6 ,-14.5f ,mango);
		     this.transform.position = new Vector3(this.transform.position.x, variable, this.transform.position.z);
     	}
	     else if (count == 2)
	     {
	         count =3;
	         // Setting count to 3 stops every later phase from running.
	         Destroy(this.gameObject);
	     }
	}

}
