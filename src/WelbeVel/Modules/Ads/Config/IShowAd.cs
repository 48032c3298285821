using System;

namespace WelbeVel.Modules.Ads.Config
{
    /// <summary>
    /// Something in the scene that plays an advert when asked (WelbeVelSystem).
    /// </summary>
    public interface IShowAd
    {
        event Action OnAdRequested;

        void ShowAd();
    }
}
