using UnityEngine;

public class Ads_ShowMediation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Opens the mediation test screen each time this object starts.
		Heyzap.HeyzapAds.ShowMediationTestSuite();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
