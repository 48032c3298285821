/*
 * On start, hides the banner ad when ad removal has not been bought and an ads handler instance
 * exists.
 */
using UnityEngine;

public class HideBanner : MonoBehaviour
{
    void Start()
    {
        if (!WelbeVelSystem.IsAdRemovalBought && AdsHandler.Instance != null)
        {
            AdsHandler.Instance.HideBannerAd();
        }
    }
}
