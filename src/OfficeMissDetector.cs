/*
 * Sets the shared Global.ismiss flag when a collider with one of five exact names enters this
 * trigger; nothing here ever resets it.
 */
using UnityEngine;

[System.Serializable]
public class OfficeMissDetector : MonoBehaviour {
	
	public void  OnTriggerEnter ( Collider other  ){
		
		if(other.gameObject.name == "Magic_Ball_Office(Clone)"
		   || other.gameObject.name == "tennisball"
		   || other.gameObject.name == "pCylinder1"
		   || other.gameObject.name == "Aeroplane_Office(Clone)"
		   || other.gameObject.name == "Paper_Ball_Office(Clone)"){
			
			Global.ismiss = true;//ball touched boundary miss
			
		}
	}
}
