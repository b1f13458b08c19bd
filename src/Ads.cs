/*
 * Keeps this object alive across scene loads and starts Heyzap, then fetches an interstitial two
 * seconds later; Ads_Show triggers Show_Ads by sending it a message.
 */
using UnityEngine;
using System.Collections;

public class Ads : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(transform.gameObject);
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        StartCoroutine(LoadAds());
    }
    IEnumerator LoadAds()
    {
        yield return new WaitForSeconds(2);
        Load_Ads();
    }

    void Load_Ads()
    {

        Heyzap.HZInterstitialAd.Fetch();


    }


    void Show_Ads()
    {
        Heyzap.HZInterstitialAd.Show();



    }
}
