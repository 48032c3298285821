/*
 * On start, shows the banner ad unless ad removal has been bought.
 */
using UnityEngine;

public class ShowBanner : MonoBehaviour
{
    void Start()
    {
        if (!WelbeVelSystem.IsAdRemovalBought)
        {
            AdsHandler.Instance.ShowBannerAd();
        }
    }
}
