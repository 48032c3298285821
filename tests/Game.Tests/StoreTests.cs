using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Ads.Config;
using WelbeVel.Modules.Ads.Views;
using WelbeVel.Modules.Analysis.Config;
using WelbeVel.Modules.Analysis.Views;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.IAP.Config;
using WelbeVel.Modules.IAP.Views;
using WelbeVel.Modules.Main.Config;
using WelbeVel.Modules.PersistantData.Config;
using Xunit;
using IAPActionType = WelbeVel.Modules.IAP.Views.ActionType;
using AnalyticsActionType = WelbeVel.Modules.Analysis.Config.ActionType;

namespace Game.Tests
{
    /// <summary>
    /// J13 in-app store, J14 ads, J15 analytics, J16 more games: the IAP, Ads and Analytics scenes
    /// built in code as their scene files would be, beside the Main and PersistantData roots.
    /// </summary>
    [Collection("Engine")]
    public class StoreTests
    {
        public StoreTests()
        {
            EngineHost.Reset();
            AppStore.Reset();
            AdsHandler.Reset();
            vg_interstitial.Reset();
            GoogleAnalyticsV4.Reset();
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go;
        }

        /// <summary>Adds T with its serialized fields set before it wakes.</summary>
        private static T AddWoken<T>(GameObject go, params (string Field, object Value)[] fields) where T : Component
        {
            go.SetActive(false);
            T component = go.AddComponent<T>();
            foreach ((string Field, object Value) field in fields)
                EngineHost.SetField(component, field.Field, field.Value);
            go.SetActive(true);
            return component;
        }

        private static ICurrency BuildMainAndPersistantData()
        {
            new GameObject("Main").AddComponent<MainRoot>();
            PersistantDataRoot persistant = new GameObject("PersistantData").AddComponent<PersistantDataRoot>();
            return persistant.context.injectionBinder.GetInstance<ICurrency>();
        }

        private static GameObject AddItem(GameObject iapRoot, string id)
        {
            GameObject item = Child(iapRoot, "Item " + id);
            Button button = item.AddComponent<Button>();
            AddWoken<IAPItemView>(item, ("_button", button), ("_id", id));
            return item;
        }

        [Fact]
        public void J13_StoreOpensClosesAndGrantsOnlyApprovedPurchases()
        {
            ICurrency currency = BuildMainAndPersistantData();
            CurrencyPack goldPack = Global.CurrencyPacks.First(p => !p.IsRemoveAd);
            CurrencyPack removeAdsPack = Global.CurrencyPacks.First(p => p.IsRemoveAd);

            GameObject iap = new GameObject("IAP");
            iap.AddComponent<IAPRoot>();
            GameObject canvas = Child(iap, "StoreCanvas");
            CanvasGroup group = canvas.AddComponent<CanvasGroup>();
            AddWoken<CanvasHandler>(canvas, ("_canvasGroup", group));
            AddWoken<IAPStoreView>(Child(iap, "Store"), ("_canvas", canvas));
            GameObject show = Child(iap, "ShowStore");
            AddWoken<ShowHideStoreView>(show, ("_action", IAPActionType.Show), ("_button", show.AddComponent<Button>()));
            GameObject hide = Child(iap, "HideStore");
            AddWoken<ShowHideStoreView>(hide, ("_action", IAPActionType.Hide), ("_button", hide.AddComponent<Button>()));
            Child(iap, "CurrencyHandler").AddComponent<CurrencyHandlerView>();
            GameObject goldItem = AddItem(iap, goldPack.PackID);
            GameObject removeAdsItem = AddItem(iap, removeAdsPack.PackID);
            EngineHost.RunFrames();

            show.GetComponent<Button>().onClick.Invoke();
            Assert.Equal(1f, group.alpha);
            Assert.False(AdsHandler.Instance.IsBannerShown);
            hide.GetComponent<Button>().onClick.Invoke();
            Assert.Equal(0f, group.alpha);
            Assert.True(AdsHandler.Instance.IsBannerShown);

            // The store answers unpaid: the tap alone grants nothing.
            int gold = currency.Amount;
            goldItem.GetComponent<Button>().onClick.Invoke();
            EngineHost.RunFrames();
            Assert.Equal(gold, currency.Amount);

            AppStore.Instance.ApprovePurchase(goldPack.PackID);
            Assert.Equal(gold + goldPack.Amount, currency.Amount);

            removeAdsItem.GetComponent<Button>().onClick.Invoke();
            Assert.False(WelbeVelSystem.IsAdRemovalBought);
            AppStore.Instance.ApprovePurchase(removeAdsPack.PackID);
            Assert.True(WelbeVelSystem.IsAdRemovalBought);
            Assert.False(AdsHandler.Instance.IsBannerShown);
            Assert.Equal(gold + goldPack.Amount, currency.Amount);
        }

        [Fact]
        public void J13_Slip_ItemWithNoIdIsRefused()
        {
            ICurrency currency = BuildMainAndPersistantData();
            GameObject iap = new GameObject("IAP");
            iap.AddComponent<IAPRoot>();
            Child(iap, "CurrencyHandler").AddComponent<CurrencyHandlerView>();
            GameObject item = AddItem(iap, null);
            int gold = currency.Amount;

            Assert.Throws<System.ArgumentNullException>(() => item.GetComponent<Button>().onClick.Invoke());
            Assert.Equal(gold, currency.Amount);
        }

        private static GameObject BuildAdsScene(out GameObject blackScreen)
        {
            GameObject ads = new GameObject("Ads");
            ads.AddComponent<AdsRoot>();
            blackScreen = Child(ads, "BlackScreen");
            blackScreen.SetActive(false);
            GameObject system = Child(ads, "WelbeVelSystem");
            system.AddComponent<WelbeVelSystem>().BlackScreen = blackScreen;
            system.AddComponent<AdsView>();
            return ads;
        }

        [Fact]
        public void J14_BannerAndAutomaticAdPlayThroughTheAdNetwork()
        {
            GameObject blackScreen;
            GameObject ads = BuildAdsScene(out blackScreen);
            new GameObject("ShowBanner").AddComponent<ShowBanner>();
            EngineHost.RunFrames();
            Assert.True(AdsHandler.Instance.IsBannerShown);
            new GameObject("HideBanner").AddComponent<HideBanner>();
            EngineHost.RunFrames();
            Assert.False(AdsHandler.Instance.IsBannerShown);

            ShowAdsSignal showAds = ads.GetComponent<AdsRoot>().context.injectionBinder.GetInstance<ShowAdsSignal>();
            showAds.Dispatch(AdType.Automatic);
            Assert.Equal(1, AdsHandler.Instance.AdsRequested);
            Assert.True(blackScreen.activeSelf);
            AdsHandler.Instance.FinishAd();
            EngineHost.RunFrames(60);
            Assert.False(blackScreen.activeSelf);

            // An ad that never reports its end is let go after the timeout.
            showAds.Dispatch(AdType.Automatic);
            Assert.True(blackScreen.activeSelf);
            EngineHost.RunFrames(250);
            Assert.False(blackScreen.activeSelf);

            new GameObject("Interstitial").AddComponent<ShowInterstitialAd>().ShowAd();
            Assert.Equal(1, vg_interstitial.instance.ShownCount);
        }

        [Fact]
        public void J14_Slip_AdRemovalBoughtRequestsNoAd()
        {
            WelbeVelSystem.IsAdRemovalBought = true;
            GameObject blackScreen;
            GameObject ads = BuildAdsScene(out blackScreen);
            new GameObject("ShowBanner").AddComponent<ShowBanner>();
            EngineHost.RunFrames();

            ads.GetComponent<AdsRoot>().context.injectionBinder.GetInstance<ShowAdsSignal>().Dispatch(AdType.Automatic);

            Assert.Equal(0, AdsHandler.Instance.AdsRequested);
            Assert.False(blackScreen.activeSelf);
            Assert.False(AdsHandler.Instance.IsBannerShown);
        }

        [Fact]
        public void J15_EventsReachAnalyticsWithTheMediatorsLabels()
        {
            new GameObject("Main").AddComponent<MainRoot>();
            GameObject analytics = new GameObject("Analytics");
            analytics.AddComponent<AnalyticsRoot>();
            SendAnalyticsEventView events = Child(analytics, "SendEvents").AddComponent<SendAnalyticsEventView>();

            // No AnalyticsView has been initialised yet: the event is dropped.
            events.SendGameEvent(AnalyticsActionType.Start);
            Assert.Empty(GoogleAnalyticsV4.instance.Events);

            Child(analytics, "AnalyticsView").AddComponent<AnalyticsView>();
            events.SendGameEvent(AnalyticsActionType.Start);
            events.SendLevelEvent(AnalyticsActionType.Complete, "Braiding");
            events.SendADEvent(AnalyticsActionType.Show, AdType.Automatic);

            Assert.Equal(new[]
            {
                ("Game", "Start", (string)null, -1L),
                ("Level : Braiding", "Complete", (string)null, -1L),
                ("AD", "Show", "Automatic", -1L),
            }, GoogleAnalyticsV4.instance.Events);
        }

        [Fact]
        public void J16_MoreGamesClickOpensTheSettingsUrl()
        {
            GameObject button = new GameObject("MoreGames");
            button.AddComponent<Button>();
            button.AddComponent<MoreGames>();

            button.GetComponent<Button>().onClick.Invoke();

            Assert.False(string.IsNullOrEmpty(Global.MoreGameUrl));
            Assert.Equal(new[] { Global.MoreGameUrl }, EngineHost.OpenedUrls);
        }
    }
}
