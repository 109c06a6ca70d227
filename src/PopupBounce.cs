/*
 * Runs a two-phase vertical slide on its object: y rises from -14.5 to -6 over roughly one second,
 * falls back over roughly 0.67 seconds, then the object is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class PopupBounce : MonoBehaviour {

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
		
		 if (count == 0) {//moving the popup up
         	 if (this.transform.position.y == -6)
         	 {
		         // mango restarts at 0 so the descent Lerp begins from -6.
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
		     // At 1.5 per second, progress reaches 1 after about 0.67 seconds, e.g. 40 frames at
		     // 60 fps.
		     mango += Time.deltaTime * 1.5f;
		     variable = Mathf.Lerp(-6 ,-14.5f ,mango);
		     this.transform.position = new Vector3(this.transform.position.x, variable, this.transform.position.z);
     	}
	     else if (count == 2)
	     {
	         count =3;
	         Destroy(this.gameObject);//delete popup
	     }
	}

}
