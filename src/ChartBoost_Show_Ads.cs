using UnityEngine;

public class ChartBoost_Show_Ads : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Shows a Chartboost interstitial each time this object starts.
        ChartboostAd.Instance().ShowInterstitialAd();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
