/*
 * Shows an interstitial ad through vg_interstitial's shared instance, and does nothing when that
 * instance is null.
 */
using UnityEngine;

public class ShowInterstitialAd : MonoBehaviour {

	public void ShowAd()
    {
        if (vg_interstitial.instance != null)
            vg_interstitial.instance.ShowAd();
    }

}
