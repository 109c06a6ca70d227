/*
 * Raises Global.ismiss when a collider named exactly as one of the five listed objects enters this
 * trigger; other objects are ignored.
 */
using UnityEngine;

[System.Serializable]
public class RoomMissDetector : MonoBehaviour {
	public void  OnTriggerEnter ( Collider other  ){
		
		
		if(other.gameObject.name == "Magic_Ball_Room(Clone)"
		   || other.gameObject.name == "tennisball"
		   || other.gameObject.name == "pCylinder1"
		   || other.gameObject.name == "Aeroplane_Room(Clone)"
		   || other.gameObject.name == "Paper_Ball_Room(Clone)"){
			
			Global.ismiss = true;//ball touched boundary miss
			
		}
	}
}
