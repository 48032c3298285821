using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Ads.Config
{
    /// <summary>
    /// Dispatch to show an advert of the given type; AdsMediator listens for it. Bound
    /// cross-context by AdsContext.
    /// </summary>
    public class ShowAdsSignal : Signal<AdType>
    {
        public ShowAdsSignal() : base()
        {

        }
    }
}
