/*
 * These tests drive the game's saved features through real scene objects: gold and experience, the
 * shop, backgrounds, dress-up and hiring, and screenshots. Each test resets the engine host,
 * deletes the save and boots the scenes. It then acts on the views and injected services and
 * checks both the on-screen text and the stored values. Helpers build components while their
 * GameObject is inactive and fill their fields through EngineHost.SetField, so the fields are set
 * before the components start. Restart tears down every scene root and boots again, so a test can
 * check what survives. The "Engine" collection keeps these tests from running in parallel with
 * other tests in that collection.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.Database.Views;
using WelbeVel.Modules.IAP.Config;
using WelbeVel.Modules.PersistantData.Config;
using WelbeVel.Modules.PersistantData.Views;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Gold and experience, the shop, backgrounds, dress-up and hire, screenshots. Every
    /// test boots the Main scene as the example does, which loads the PersistantData scene.
    /// </summary>
    [Collection("Engine")]
    public class PersistTests
    {
        #region SCENES

        /// <summary>
        /// StartGame sets these and Restart replaces them, so after a restart they point at the new
        /// scenes rather than destroyed ones.
        /// </summary>
        private MainScene _main;
        private PersistantDataScene _data;

        /// <summary>
        /// The object starts inactive, so Unity holds back the component's Awake and OnEnable until
        /// activation; by then every field in fields is already set. A null parent leaves the
        /// object at the scene root.
        /// </summary>
        private static T Add<T>(GameObject parent, string name, params (string field, object value)[] fields) where T : Component
        {
            var go = new GameObject(name);
            go.SetActive(false);
            if (parent != null)
            {
                go.transform.SetParent(parent.transform);
            }
            T component = go.AddComponent<T>();
            foreach (var (field, value) in fields)
            {
                EngineHost.SetField(component, field, value);
            }
            go.SetActive(true);
            return component;
        }

        /// <summary>Boots the Main scene as the example does, which loads the PersistantData scene.</summary>
        private void StartGame()
        {
            _main = Scenes.BuildMain();
            _data = Scenes.PersistantData;
            // Runs one frame so the newly booted scenes pass their first update before a test
            // reads any view.
            EngineHost.RunFrames(1);
        }

        private T Get<T>()
        {
            // Services come from the Main root's injection binder. After a Restart they are new
            // instances, which is why tests fetch them again rather than keep old references.
            return _main.Root.context.injectionBinder.GetInstance<T>();
        }

        /// <summary>Quits and starts again: every scene goes, the saved data stays.</summary>
        private void Restart()
        {
            // Every scene root the boot created is destroyed, not just Main and PersistantData, so
            // the next boot starts from nothing but saved data.
            foreach (Component root in new Component[] { _main.Root, _data.Root, Scenes.Ads.Root, Scenes.Analytics.Root, Scenes.IAP.Root, Scenes.Notifications.Root })
            {
                UnityEngine.Object.Destroy(root.gameObject);
            }
            // Unity's Destroy takes effect at the end of the frame; without this frame the old and
            // new scenes would exist side by side.
            EngineHost.RunFrames(1);
            StartGame();
        }

        private void NewGame()
        {
            // The host is reset and the save deleted before booting, so the boot reads no data
            // left by an earlier test.
            EngineHost.Reset();
            Persistance.DeleteSave();
            StartGame();
        }

        #endregion SCENES

        #region GOLD AND EXPERIENCE

        [Fact]
        public void GoldAndExperience_FollowEveryChange_AndSurviveARestart()
        {
            NewGame();
            int min = Global.CurrencyMin;
            int max = Global.CurrencyMax;
            int[] levels = Global.ExperienceArray;
            Assert.Equal(min.ToString(), _data.GoldText.text);

            _data.AddCurrency.AddCurrency(40);
            Assert.Equal((min + 40).ToString(), _data.GoldText.text);
            // The bar fills by the share of the range above the minimum: 40 gold over min gives 40
            // / (max - min), compared to three decimals.
            Assert.Equal(40f / (max - min), _data.GoldBar.fillAmount, 3);
            // Adding a full max on top of min + 40 goes past the cap, and the text shows exactly
            // max. The removal of max - min - 25 then leaves max - (max - min - 25) = min + 25.
            _data.AddCurrency.AddCurrency(max);
            Assert.Equal(max.ToString(), _data.GoldText.text);
            _data.AddCurrency.RemoveCurrency(max - min - 25);
            Assert.Equal((min + 25).ToString(), _data.GoldText.text);

            var experience = Get<IExperience>();
            int levelUps = 0;
            experience.OnLevelUp += () => levelUps++;
            Assert.Equal("1", _data.LevelText.text);
            // Halfway into level 2, which the array's first entry starts.
            experience.Add(levels[0] + (levels[1] - levels[0]) / 2);
            Assert.Equal(2, experience.Level);
            Assert.Equal(1, levelUps);
            Assert.Equal("2", _data.LevelText.text);
            // Only one decimal is checked because the integer halving in the added amount can
            // leave the fill just under 0.5.
            Assert.Equal(0.5f, _data.ExperienceBar.fillAmount, 1);
            // The text counts down the experience still needed for the next level.
            Assert.Equal((levels[1] - experience.EXP).ToString(), _data.ExperienceText.text);
            // Adding the last threshold on top of what is held is enough to pass every level, so
            // both texts switch to "MAX".
            experience.Add(levels[levels.Length - 1]);
            Assert.Equal("MAX", _data.LevelText.text);
            Assert.Equal("MAX", _data.ExperienceText.text);

            bool storeShown = false;
            Get<ShowIAPStoreSignal>().AddListener(() => storeShown = true);
            // A click on the store button must dispatch ShowIAPStoreSignal; the listener above
            // records that it did.
            _data.StoreButton.onClick.Invoke();
            Assert.True(storeShown);

            // The experience is read before the restart, because the service fetched after it is a
            // new instance that must reload the value.
            int xp = experience.EXP;
            Restart();
            Assert.Equal((min + 25).ToString(), _data.GoldText.text);
            Assert.Equal(min + 25, Get<ICurrency>().Amount);
            Assert.Equal(xp, Get<IExperience>().EXP);
            Assert.Equal("MAX", _data.LevelText.text);
        }

        [Fact]
        public void ExperienceBarFollowsChanges_WithoutALevelText()
        {
            NewGame();
            int[] levels = Global.ExperienceArray;
            // Clears the level text on the ExperienceImageView above the bar, checking that the
            // bar still updates when that text is missing.
            EngineHost.SetField(_data.ExperienceBar.transform.parent.GetComponent<ExperienceImageView>(), "_levelText", null);

            Get<IExperience>().Add(levels[0] + (levels[1] - levels[0]) / 2);

            Assert.Equal(0.5f, _data.ExperienceBar.fillAmount, 1);
        }

        [Fact]
        public void RemovingMoreGoldThanThereIs_IsRefused()
        {
            NewGame();
            _data.AddCurrency.AddCurrency(10);

            // Asks for min + 11 while min + 10 is held, one more than there is; the whole removal
            // is refused rather than clamped down to min.
            _data.AddCurrency.RemoveCurrency(11 + Global.CurrencyMin);

            Assert.Equal(Global.CurrencyMin + 10, Get<ICurrency>().Amount);
            Assert.Equal((Global.CurrencyMin + 10).ToString(), _data.GoldText.text);
        }

        #endregion GOLD AND EXPERIENCE

        #region SHOP

        /// <summary>
        /// BuildShop sets these, and the shop tests share them to confirm purchases and to see
        /// which notification appeared.
        /// </summary>
        private BuyNotification _buyNotification;
        private GameObject _thankYou;
        private GameObject _notEnoughMoney;

        private void BuildShop()
        {
            // ItemStoreView and BuyNotification are siblings under "Shop". AddGameItem and the
            // horse ShopItem reach this parent through the notification's transform.
            var shop = new GameObject("Shop");
            ItemStoreView store = Add<ItemStoreView>(shop, "ItemStore");
            _thankYou = new GameObject("ThankYou");
            _thankYou.SetActive(false);
            _notEnoughMoney = new GameObject("NotEnoughMoney");
            _notEnoughMoney.SetActive(false);
            _buyNotification = Add<BuyNotification>(shop, "BuyNotification");
            _buyNotification._itemStore = store;
            _buyNotification._thankYouNotification = _thankYou;
            _buyNotification._notEnoughMoneyNotification = _notEnoughMoney;
            // The buy notification starts hidden; an item's BuyItem must show it before its own
            // BuyItem confirms the purchase.
            _buyNotification.gameObject.SetActive(false);
        }

        private GameItem AddGameItem(UnlockItem item, int price)
        {
            // Each item gets its own new button and is parented beside the store and the
            // notification.
            return Add<GameItem>(_buyNotification.transform.parent.gameObject, "GameItem", ("m_price", price), ("_item", item),
                ("_button", Add<Button>(null, "Button")), ("_buyNotification", _buyNotification));
        }

        /// <summary>
        /// Masking off the sign bit keeps the hash in 0..int.MaxValue, so the id is never negative.
        /// </summary>
        private static int UniqueID()
        {
            // Persistance keeps its lists for the whole process, so every test buys fresh ids.
            return Guid.NewGuid().GetHashCode() & 0x7fffffff;
        }

        [Fact]
        public void Shop_EnoughGold_TakesGoldUnlocksAndSaves()
        {
            NewGame();
            BuildShop();
            _data.AddCurrency.AddCurrency(100);
            int backgroundID = UniqueID();
            BackgroundItem background = Add<BackgroundItem>(null, "BackgroundItem", ("_backgroundID", backgroundID));
            GameItem item = AddGameItem(background, 30);
            PurchaseDressup locked = Add<PurchaseDressup>(null, "PurchaseDressup", ("_item", background),
                ("_lock", new GameObject("Lock")), ("_button", Add<Button>(null, "DressupButton")));
            // One frame lets the dress-up button check ownership; the background is not yet owned,
            // so its lock shows.
            EngineHost.RunFrames(1);
            Assert.True(locked._lock.activeSelf);

            // Buying takes two steps: the item opens the notification, and the notification's
            // BuyItem confirms. With 100 gold and a price of 30, min + 70 remains.
            item.BuyItem();
            Assert.True(_buyNotification.gameObject.activeSelf);
            _buyNotification.BuyItem();

            int min = Global.CurrencyMin;
            Assert.Equal(min + 70, Get<ICurrency>().Amount);
            Assert.Equal((min + 70).ToString(), _data.GoldText.text);
            Assert.True(Persistance.IsBackgroundOwned(backgroundID));
            Assert.True(_thankYou.activeSelf);
            Assert.False(item.gameObject.activeSelf);
            Assert.True(locked._button.interactable);
            // Reloading the purchases succeeds and still lists the id, so the purchase was stored
            // and not only held in memory.
            Assert.True(Persistance.LoadPurchases());
            Assert.True(Persistance.IsBackgroundOwned(backgroundID));
            // A second dress-up entry built after the purchase starts with its lock hidden,
            // because it finds the background already owned.
            PurchaseDressup owned = Add<PurchaseDressup>(null, "OwnedDressup", ("_item", background),
                ("_lock", new GameObject("OwnedLock")), ("_button", Add<Button>(null, "OwnedButton")));
            EngineHost.RunFrames(1);
            Assert.False(owned._lock.activeSelf);

            // A bought horse is saved and gets its stable through CreateNewStableSignal.
            BaseHorse stabled = null;
            // The listener keeps the horse the signal carries, so the test can check its id.
            Get<CreateNewStableSignal>().AddListener(horse => stabled = horse);
            int horses = Persistance.HorseList.Count;
            HorseItem horseItem = Add<HorseItem>(null, "HorseItem");
            horseItem._horseID = 2;
            horseItem._itemStore = _buyNotification._itemStore;
            Button horseButton = Add<Button>(null, "HorseButton");
            // The horse costs 20, so gold drops from min + 70 to min + 50. Its button is disabled
            // once the horse is bought.
            ShopItem shopItem = Add<ShopItem>(_buyNotification.transform.parent.gameObject, "ShopItem", ("m_price", 20), ("_item", horseItem),
                ("_name", Add<Text>(null, "Name")), ("_price", Add<Text>(null, "Price")), ("_button", horseButton),
                ("_buyIcon", new GameObject("BuyIcon")), ("_buyNotification", _buyNotification));
            shopItem.BuyItem();
            _buyNotification.BuyItem();
            Assert.Equal(min + 50, Get<ICurrency>().Amount);
            Assert.False(horseButton.interactable);
            Assert.Equal(2, stabled.GetID());
            Assert.Equal(horses + 1, Persistance.HorseList.Count);
        }

        [Fact]
        public void TooLittleGold_ShowsNotEnoughMoney_AndTakesNothing()
        {
            NewGame();
            BuildShop();
            _data.AddCurrency.AddCurrency(10);
            int decorationID = UniqueID();
            DecorationItem decoration = Add<DecorationItem>(null, "DecorationItem", ("_decorationID", decorationID));
            GameItem item = AddGameItem(decoration, 30);

            item.BuyItem();
            _buyNotification.BuyItem();

            // Ten gold cannot cover a price of 30: only the not-enough-money notification shows,
            // and no gold, ownership or item visibility changes.
            Assert.True(_notEnoughMoney.activeSelf);
            Assert.False(_thankYou.activeSelf);
            Assert.Equal(Global.CurrencyMin + 10, Get<ICurrency>().Amount);
            Assert.False(Persistance.IsDecorationOwned(decorationID));
            Assert.True(item.gameObject.activeSelf);
        }

        #endregion SHOP

        #region BACKGROUNDS

        [Fact]
        public void Backgrounds_WrapAround_SkipOutOfSeason_AndRefreshOnBuying()
        {
            NewGame();
            // Only this id is added as owned; the other three backgrounds stay unowned.
            int ownedID = UniqueID();
            Persistance.AddBackground(ownedID);
            int month = DateTime.Now.Month;

            BaseBackground owned = AddBackground<BaseBackground>("Owned", ownedID);
            // Starts the month after this one (January = 0), so it is out of season now.
            TimedBackground outOfSeason = AddBackground<TimedBackground>("OutOfSeason", UniqueID());
            outOfSeason._startMonth = (Date)month;
            outOfSeason._endMonth = (Date)(month + 1);
            BaseBackground unowned = AddBackground<BaseBackground>("Unowned", UniqueID());
            TimedBackground inSeason = AddBackground<TimedBackground>("InSeason", UniqueID());
            inSeason._startMonth = (Date)(month - 1);
            inSeason._endMonth = (Date)month;

            var image = Add<Image>(null, "Background");
            var disabled = new Color(0.5f, 0.5f, 0.5f);
            var lockIcon = new GameObject("Lock");
            SwitchBackgrounds switcher = Add<SwitchBackgrounds>(null, "Switch", ("_image", image), ("_disabledColour", disabled),
                ("_lock", lockIcon), ("_backgrounds", new[] { owned, outOfSeason, unowned, inSeason }));

            // Next from owned skips outOfSeason and lands on unowned. Because unowned is not
            // owned, the image takes the disabled colour and the lock shows.
            switcher.NextBackground();
            Assert.True(unowned.gameObject.activeSelf);
            Assert.False(outOfSeason.gameObject.activeSelf);
            Assert.Equal(disabled, image.color);
            Assert.True(lockIcon.activeSelf);

            switcher.NextBackground();
            Assert.True(inSeason.gameObject.activeSelf);
            // From the last entry, Next wraps to owned, which restores white and hides the lock.
            switcher.NextBackground();
            Assert.True(owned.gameObject.activeSelf);
            Assert.Equal(new Color(1f, 1f, 1f), image.color);
            Assert.False(lockIcon.activeSelf);

            // Going backwards also skips outOfSeason (owned back to inSeason) and wraps the same
            // way.
            switcher.PreviousBackground();
            Assert.True(inSeason.gameObject.activeSelf);
            switcher.PreviousBackground();
            Assert.True(unowned.gameObject.activeSelf);
            switcher.PreviousBackground();
            Assert.True(owned.gameObject.activeSelf);
            switcher.PreviousBackground();
            Assert.True(inSeason.gameObject.activeSelf);
            switcher.PreviousBackground();
            Assert.True(unowned.gameObject.activeSelf);

            // Buying another background leaves the locked one on view locked.
            inSeason.Item.ItemUnlock();
            Assert.Equal(disabled, image.color);
            Assert.True(lockIcon.activeSelf);

            unowned.Item.ItemUnlock();
            Assert.Equal(new Color(1f, 1f, 1f), image.color);
            Assert.False(lockIcon.activeSelf);
        }

        /// <summary>
        /// The item and the background share one inactive GameObject. The switcher decides which
        /// background becomes active, as the activeSelf checks above show.
        /// </summary>
        private static T AddBackground<T>(string name, int id) where T : BaseBackground
        {
            var go = new GameObject(name);
            go.SetActive(false);
            BackgroundItem item = go.AddComponent<BackgroundItem>();
            EngineHost.SetField(item, "_backgroundID", id);
            T background = go.AddComponent<T>();
            EngineHost.SetField(background, "_item", item);
            return background;
        }

        #endregion BACKGROUNDS

        #region DRESS-UP AND HIRE

        private DressupScene _dressup;
        private ICurrency _currency;
        /// <summary>
        /// xUnit makes a new test class instance for each test, so this count starts at zero every
        /// time.
        /// </summary>
        private int _failedPurchases;

        /// <summary>Boots to the main menu as the example does and clicks its Dressup button.</summary>
        private MainMenuScene OpenDressup(int gold)
        {
            EngineHost.Reset();
            Persistance.DeleteSave();
            // Boots to the main menu through the MainMenuTests helper, then gives gold through
            // PersistantData before the Dressup scene exists.
            MainMenuScene menu = MainMenuTests.BootToMainMenu();
            _currency = menu.Root.context.injectionBinder.GetInstance<ICurrency>();
            Scenes.PersistantData.AddCurrency.AddCurrency(gold);
            // The Dressup button is found by name among the menu options' buttons, and its click
            // must load the "Dressup" scene.
            Array.Find(menu.Options.gameObject.GetComponentsInChildren<Button>(), b => b.name == "DressupButton").onClick.Invoke();
            Assert.Contains("Dressup", EngineHost.LoadedScenes);
            _dressup = Scenes.Dressup;
            // The listener is attached before the first Dressup frame, so no failed purchase is
            // missed.
            _dressup.HirePanel.OnFailedPurchase.AddListener(() => _failedPurchases++);
            EngineHost.RunFrames(1);
            return menu;
        }

        private static Catagory Shown(GirlSpawn spawn, int id)
        {
            // Returns category id of the SaveGirl on the girl that spawn has created; CurrentItem
            // tells which item is worn.
            return spawn.spawnedGirl.GetComponent<SaveGirl>()._catagories[id];
        }

        [Fact]
        public void Dressup_SavedOutfitReachesTheMainMenuGirl_AndHiringSwapsTheGirl()
        {
            MainMenuScene menu = OpenDressup(100);
            Assert.Equal(0, Shown(_dressup.GirlSpawn, 0).CurrentItem);

            // Arguments are category then item: category 0 gets item 2, and category 1 gets item
            // 1. Changing clothes turns the new item's object on and the old one off.
            _dressup.GirlController.ChangeClothes(0, 2);
            _dressup.GirlController.ChangeClothes(1, 1);
            Assert.True(Shown(_dressup.GirlSpawn, 0)._itemList[2].gameObject.activeSelf);
            Assert.False(Shown(_dressup.GirlSpawn, 0)._itemList[0].gameObject.activeSelf);
            _dressup.GirlController.SaveGirl();

            // The main menu's girl loads the saved outfit 0.2 s (10 frames) later.
            EngineHost.RunFrames(5);
            Assert.Equal(0, Shown(menu.Girl.spawn, 0).CurrentItem);
            EngineHost.RunFrames(10);
            Assert.Equal(2, Shown(menu.Girl.spawn, 0).CurrentItem);
            Assert.Equal(1, Shown(menu.Girl.spawn, 1).CurrentItem);
            Assert.True(Shown(menu.Girl.spawn, 0)._itemList[2].gameObject.activeSelf);

            // With 100 gold, a price of 60 opens the confirmation. Purchase leaves min + 40,
            // spawns the Girl1 clone and stores 1 under "OwnedGirl".
            _dressup.HirePanel.BuyGirl(1, 60);
            Assert.True(_dressup.HireConfirmation.activeSelf);
            _dressup.HirePanel.Purchase();
            Assert.Equal(Global.CurrencyMin + 40, _currency.Amount);
            Assert.Equal("Girl1(Clone)", _dressup.GirlSpawn.spawnedGirl.name);
            Assert.Equal(1, PlayerPrefs.GetInt("OwnedGirl", 0));
        }

        [Fact]
        public void HiringWithoutEnoughGold_RaisesFailedPurchase()
        {
            OpenDressup(10);

            // Ten gold is short of 60: the failed event fires once, no confirmation opens and the
            // gold stays.
            _dressup.HirePanel.BuyGirl(1, 60);

            Assert.Equal(1, _failedPurchases);
            Assert.False(_dressup.HireConfirmation.activeSelf);
            Assert.Equal(Global.CurrencyMin + 10, _currency.Amount);
        }

        #endregion DRESS-UP AND HIRE

        #region SCREENSHOTS

        [Fact]
        public void Screenshots_AreWrittenListedAndDeleted()
        {
            NewGame();
            // Removes folders from earlier runs, so the file names below start again at Horse0.
            foreach (string directory in Directory.GetDirectories(Application.persistentDataPath))
            {
                Directory.Delete(directory, true);
            }
            // The current horse's name, "Star", becomes the folder the screenshots are written
            // into.
            var horse = new Horse();
            horse.SetName("Star");
            Persistance.SetCurrentHorse(horse);

            var ui = new GameObject("UI");
            // Both helpers target the same UI object: one hides it for the shot, and the other
            // shows it again.
            var hide = Add<HideShowItems>(null, "Hide");
            hide.objects = new[] { ui };
            var show = Add<HideShowItems>(null, "Show");
            show.objects = new[] { ui };
            Screenshot screenshot = Add<Screenshot>(null, "Screenshot", ("_hide", hide), ("_show", show));
            bool hiddenWhileTaken = false;
            screenshot.OnComplete = new UnityEngine.Events.UnityEvent();
            // Records whether the UI was hidden at the moment the screenshot completed.
            screenshot.OnComplete.AddListener(() => hiddenWhileTaken = !ui.activeSelf);

            screenshot.StartScreenshot();
            EngineHost.RunFrames(4);
            Assert.True(hiddenWhileTaken);
            Assert.True(ui.activeSelf);
            // A second shot in the same folder is written as Horse1.png, after Horse0.png.
            screenshot.StartScreenshot();
            EngineHost.RunFrames(4);
            string folder = Path.Combine(Application.persistentDataPath, "Star");
            Assert.True(File.Exists(Path.Combine(folder, "Horse0.png")));
            Assert.True(File.Exists(Path.Combine(folder, "Horse1.png")));

            var imagePrefab = new GameObject("ScreenshotImage");
            // The prefab's ScreenshotImage draws into an Image on the same object, and the gallery
            // copies this prefab for each file it lists.
            imagePrefab.AddComponent<ScreenshotImage>()._image = imagePrefab.AddComponent<Image>();
            var deleteNotification = new GameObject("DeleteNotification");
            deleteNotification.SetActive(false);
            // A wait time of zero and five frames are enough for the gallery to list both files.
            LoadScreenshot gallery = Add<LoadScreenshot>(null, "Gallery", ("_defaultImage", imagePrefab),
                ("_deleteNotification", deleteNotification), ("_waitTime", 0f));
            EngineHost.RunFrames(5);
            ScreenshotImage[] listed = gallery.GetComponentsInChildren<ScreenshotImage>();
            Assert.Equal(2, listed.Length);

            DeleteScreenshot delete = Add<DeleteScreenshot>(null, "Delete");
            delete._screenShotImage = listed[0];
            // Deleting takes two steps: the delete button opens the notification, and the
            // gallery's RemoveScreenshot carries out the removal.
            delete.RemoveScreenshot();
            Assert.True(deleteNotification.activeSelf);
            gallery.RemoveScreenshot();
            EngineHost.RunFrames(1);

            // The file behind the first listed image is gone, and one entry stays in the gallery.
            Assert.False(File.Exists(listed[0].GetPath()));
            Assert.Single(gallery.GetComponentsInChildren<ScreenshotImage>());
        }

        #endregion SCREENSHOTS
    }
}
