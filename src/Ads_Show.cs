using UnityEngine;

public class Ads_Show : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Needs an active object named Ads; a missing Show_Ads method is ignored.
		GameObject.Find ("Ads").SendMessage ("Show_Ads",SendMessageOptions.DontRequireReceiver);
	}

}
