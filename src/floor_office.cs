using UnityEngine;

/// <summary>
/// Empty behaviour; neither Start nor Update does anything.
/// </summary>
[System.Serializable]
public class floor_office : MonoBehaviour {

	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	
	}
}
