using UnityEngine;

[System.Serializable]
public class BallMissTrigger : MonoBehaviour {
	public BallMissTrigger () {
	}

	public void OnTriggerEnter (Collider other) {
		// Exact, case-sensitive match against five object names, including the "(Clone)" names of
		// instantiated objects; any other object entering is ignored.
		if (other.gameObject.name == "Magic_Ball_Lounge(Clone)" || other.gameObject.name == "tennisball" || other.gameObject.name == "pCylinder1" || other.gameObject.name == "Aeroplane_Lounge(Clone)" || other.gameObject.name == "Paper_Ball_Lounge(Clone)") {
			// This class only sets the shared flag and never clears it.
			Global.ismiss = true;
		}
	}
}
