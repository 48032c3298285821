using UnityEngine;
using WelbeVel.Demo.Advertising;
using WelbeVel.Modules.Handlers;

/// <summary>
/// Shows the banner on Start unless ad removal has been bought.
/// </summary>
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
