/*
 * Runs the store, ads, analytics and more-games code end to end against engine and service
 * doubles. Each test builds only the scenes it needs, presses buttons, dispatches signals and
 * calls views directly. It then advances frames with EngineHost.RunFrames so that deferred work
 * runs, and checks the singletons that record what happened. The constructor clears the static
 * host, store, ads, interstitial and analytics doubles. Sharing the Engine collection keeps these
 * tests from running in parallel over that static state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Ads.Config;
using WelbeVel.Modules.Analysis.Config;
using WelbeVel.Modules.Analysis.Views;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.IAP.Config;
using WelbeVel.Modules.IAP.Views;
using WelbeVel.Modules.Main.Config;
using WelbeVel.Modules.PersistantData.Config;
using Xunit;
using AnalyticsActionType = WelbeVel.Modules.Analysis.Config.ActionType;

namespace Game.Tests
{
    /// <summary>
    /// In-app store, ads, analytics, more games: the IAP, Ads and Analytics scenes
    /// as the example builds them.
    /// </summary>
    [Collection("Engine")]
    public class StoreTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so these resets run before every test method
        /// and no purchase, ad count, event or opened URL carries over.
        /// </summary>
        public StoreTests()
        {
            EngineHost.Reset();
            AppStore.Reset();
            AdsHandler.Reset();
            vg_interstitial.Reset();
            GoogleAnalyticsV4.Reset();
        }

        [Fact]
        public void StoreOpensClosesAndGrantsOnlyApprovedPurchases()
        {
            MainScene main = Scenes.BuildMain();
            IAPScene iap = Scenes.IAP;
            ICurrency currency = main.Root.context.injectionBinder.GetInstance<ICurrency>();
            CurrencyPack goldPack = Global.CurrencyPacks.First(p => !p.IsRemoveAd);
            CurrencyPack removeAdsPack = Global.CurrencyPacks.First(p => p.IsRemoveAd);
            // Running frames here lets start-up work queued by the built scenes finish before any
            // button is pressed.
            EngineHost.RunFrames();

            // Store visibility is judged by canvas alpha, and the banner is hidden while the store
            // is open and shown again once it closes.
            iap.ShowButton.onClick.Invoke();
            Assert.Equal(1f, iap.StoreCanvas.alpha);
            Assert.False(AdsHandler.Instance.IsBannerShown);
            iap.HideButton.onClick.Invoke();
            Assert.Equal(0f, iap.StoreCanvas.alpha);
            Assert.True(AdsHandler.Instance.IsBannerShown);

            // The store answers unpaid: the tap alone grants nothing.
            int gold = currency.Amount;
            // A tap only asks the store for the pack, so the balance must stay the same until the
            // store approves it.
            iap.Items[goldPack.PackID].onClick.Invoke();
            EngineHost.RunFrames();
            Assert.Equal(gold, currency.Amount);

            // Approval credits the pack at once, with no frame run: a balance of 100 and a 500
            // pack would read 600 here.
            AppStore.Instance.ApprovePurchase(goldPack.PackID);
            Assert.Equal(gold + goldPack.Amount, currency.Amount);

            // The ad-removal pack sets the purchase flag and hides the banner but adds no gold,
            // which the last check confirms by comparing against the earlier total.
            iap.Items[removeAdsPack.PackID].onClick.Invoke();
            Assert.False(WelbeVelSystem.IsAdRemovalBought);
            AppStore.Instance.ApprovePurchase(removeAdsPack.PackID);
            Assert.True(WelbeVelSystem.IsAdRemovalBought);
            Assert.False(AdsHandler.Instance.IsBannerShown);
            Assert.Equal(gold + goldPack.Amount, currency.Amount);
        }

        [Fact]
        public void ItemWithNoIdIsRefused()
        {
            MainScene main = Scenes.BuildMain();
            ICurrency currency = main.Root.context.injectionBinder.GetInstance<ICurrency>();
            GameObject item = new GameObject("Item");
            // The object stays inactive while the private _button field is set, so the view starts
            // with a button but no pack ID.
            item.SetActive(false);
            item.transform.SetParent(Scenes.IAP.Root.transform);
            Button button = item.AddComponent<Button>();
            EngineHost.SetField(item.AddComponent<IAPItemView>(), "_button", button);
            item.SetActive(true);
            int gold = currency.Amount;

            // The click throws ArgumentNullException and the balance stays the same, so an item
            // without an ID grants nothing.
            Assert.Throws<System.ArgumentNullException>(() => button.onClick.Invoke());
            Assert.Equal(gold, currency.Amount);
        }

        [Fact]
        public void BannerAndAutomaticAdPlayThroughTheAdNetwork()
        {
            Scenes.BuildMain();
            GameObject blackScreen = Scenes.Ads.BlackScreen;
            new GameObject("ShowBanner").AddComponent<ShowBanner>();
            EngineHost.RunFrames();
            Assert.True(AdsHandler.Instance.IsBannerShown);
            new GameObject("HideBanner").AddComponent<HideBanner>();
            EngineHost.RunFrames();
            Assert.False(AdsHandler.Instance.IsBannerShown);

            ShowAdsSignal showAds = Scenes.Ads.Root.context.injectionBinder.GetInstance<ShowAdsSignal>();
            // An automatic ad counts as one request and shows the black screen until the ad ends.
            showAds.Dispatch(AdType.Automatic);
            Assert.Equal(1, AdsHandler.Instance.AdsRequested);
            Assert.True(blackScreen.activeSelf);
            AdsHandler.Instance.FinishAd();
            // After FinishAd, sixty frames are enough for the black screen to be turned off.
            EngineHost.RunFrames(60);
            Assert.False(blackScreen.activeSelf);

            // An ad that never reports its end is let go after the timeout.
            showAds.Dispatch(AdType.Automatic);
            Assert.True(blackScreen.activeSelf);
            // Without FinishAd, 250 frames passes the timeout and the black screen is released
            // anyway.
            EngineHost.RunFrames(250);
            Assert.False(blackScreen.activeSelf);

            new GameObject("Interstitial").AddComponent<ShowInterstitialAd>().ShowAd();
            Assert.Equal(1, vg_interstitial.instance.ShownCount);
        }

        [Fact]
        public void AdRemovalBoughtRequestsNoAd()
        {
            // The flag is set before the scenes are built, so the banner request, the automatic ad
            // and the black screen are all skipped.
            WelbeVelSystem.IsAdRemovalBought = true;
            Scenes.BuildMain();
            GameObject blackScreen = Scenes.Ads.BlackScreen;
            new GameObject("ShowBanner").AddComponent<ShowBanner>();
            EngineHost.RunFrames();

            Scenes.Ads.Root.context.injectionBinder.GetInstance<ShowAdsSignal>().Dispatch(AdType.Automatic);

            Assert.Equal(0, AdsHandler.Instance.AdsRequested);
            Assert.False(blackScreen.activeSelf);
            Assert.False(AdsHandler.Instance.IsBannerShown);
        }

        [Fact]
        public void EventsReachAnalyticsWithTheMediatorsLabels()
        {
            // A sender in the Main scene, before the Analytics scene is loaded.
            MainRoot main = new GameObject("Main").AddComponent<MainRoot>();
            // The sender sits under MainRoot, so it is wired through the Main context before any
            // analytics view exists.
            GameObject sender = new GameObject("SendEvents");
            sender.transform.SetParent(main.transform);
            SendAnalyticsEventView events = sender.AddComponent<SendAnalyticsEventView>();

            // No AnalyticsView has been initialised yet: the event is dropped.
            events.SendGameEvent(AnalyticsActionType.Start);
            Assert.Empty(GoogleAnalyticsV4.instance.Events);

            Scenes.BuildAnalytics();
            events.SendGameEvent(AnalyticsActionType.Start);
            events.SendLevelEvent(AnalyticsActionType.Complete, "Braiding");
            events.SendADEvent(AnalyticsActionType.Show, AdType.Automatic);

            // Events are kept in dispatch order: the level name is added to the category, the ad
            // type is used as the label, and every value is -1.
            Assert.Equal(new[]
            {
                ("Game", "Start", (string)null, -1L),
                ("Level : Braiding", "Complete", (string)null, -1L),
                ("AD", "Show", "Automatic", -1L),
            }, GoogleAnalyticsV4.instance.Events);
        }

        [Fact]
        public void MoreGamesClickOpensTheSettingsUrl()
        {
            GameObject button = new GameObject("MoreGames");
            button.AddComponent<Button>();
            button.AddComponent<MoreGames>();

            // On the default platform the click opens Global.MoreGameUrl, and each opened URL is
            // appended to EngineHost.OpenedUrls.
            button.GetComponent<Button>().onClick.Invoke();

            Assert.False(string.IsNullOrEmpty(Global.MoreGameUrl));
            Assert.Equal(new[] { Global.MoreGameUrl }, EngineHost.OpenedUrls);

            // On the iPhone player the same button opens a fixed store address instead, recorded
            // as the second entry.
            EngineHost.SetPlatform(RuntimePlatform.IPhonePlayer);
            button.GetComponent<Button>().onClick.Invoke();
            Assert.Equal("https://apps.apple.com/developer/welbevel", EngineHost.OpenedUrls[1]);
        }
    }
}
