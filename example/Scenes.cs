using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Ads.Config;
using WelbeVel.Modules.Ads.Views;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.IAP.Config;
using WelbeVel.Modules.IAP.Views;
using WelbeVel.Modules.Main.Config;
using WelbeVel.Modules.Main.Views;
using WelbeVel.Modules.MainMenu.Config;
using WelbeVel.Modules.Notifications.Config;
using WelbeVel.Modules.Notifications.Views;
using WelbeVel.Modules.PersistantData.Config;
using WelbeVel.Modules.PersistantData.Views;

/// <summary>The Main scene's objects that the example and the tests look at.</summary>
public sealed class MainScene
{
    public MainRoot Root;
    public GameObject LoadingBar;
    public Image LoadingImage;
    public Text LoadingText;
    public Button StartButton;
    public QuitGameView QuitGame;
}

/// <summary>The PersistantData scene's gold and experience views.</summary>
public sealed class PersistantDataScene
{
    public PersistantDataRoot Root;
    public Text GoldText;
    public Image GoldBar;
    public Button StoreButton;
    public Text LevelText;
    public Text ExperienceText;
    public Image ExperienceBar;
    public AddCurrencyView AddCurrency;
}

/// <summary>The Ads scene's black screen, shown while an ad plays.</summary>
public sealed class AdsScene
{
    public AdsRoot Root;
    public GameObject BlackScreen;
}

/// <summary>The Analytics scene.</summary>
public sealed class AnalyticsScene
{
    public WelbeVel.Modules.Analysis.Config.AnalyticsRoot Root;
}

/// <summary>The IAP scene's store canvas, its show and hide buttons and one item per currency pack.</summary>
public sealed class IAPScene
{
    public IAPRoot Root;
    public CanvasGroup StoreCanvas;
    public Button ShowButton;
    public Button HideButton;
    public Dictionary<string, Button> Items;
}

/// <summary>The Notifications scene's quit confirmation.</summary>
public sealed class NotificationsScene
{
    public NotificationsRoot Root;
    public GameObject QuitPanel;
    public Button ConfirmButton;
    public Button CancelButton;
}

/// <summary>The main menu scene's stables, horse-for-tokens parts, girl and mini-game result stars.</summary>
public sealed class MainMenuScene
{
    public MainMenuRoot Root;
    public ReloadGirl Girl;
    public Transform StableList;
    public CanvasGroup Options;
    public AudioSource ButtonSound;
    public RandomHorseView RandomHorse;
    public Button RandomHorseButton;
    public Text TokenText;
    public GameObject HorseNotification;
    public GameObject TokenNotification;
    public Image[] Stars;
}

/// <summary>The Dressup scene's girl spawn, clothes controller and hire panel.</summary>
public sealed class DressupScene
{
    public DressupRoot Root;
    public GirlSpawn GirlSpawn;
    public GirlController GirlController;
    public HirePanel HirePanel;
    public GameObject HireConfirmation;
}

/// <summary>
/// Builds scenes in code, as the scene files would: each scene's root object carries its …Root
/// (ContextView) and its views are its children, with their serialized fields set before they wake.
/// </summary>
public static class Scenes
{
    /// <summary>The PersistantData scene built last (by LoadPersistantDataCommand), or null.</summary>
    public static PersistantDataScene PersistantData;

    /// <summary>The Ads scene built last (by LoadAdsCommand), or null.</summary>
    public static AdsScene Ads;

    /// <summary>The Analytics scene built last (by LoadAnalyticsCommand), or null.</summary>
    public static AnalyticsScene Analytics;

    /// <summary>The IAP scene built last (by LoadIAPCommand), or null.</summary>
    public static IAPScene IAP;

    /// <summary>The Notifications scene built last (by LoadNotificationCommand), or null.</summary>
    public static NotificationsScene Notifications;

    /// <summary>The main menu scene built last (by LoadMainMenuCommand), or null.</summary>
    public static MainMenuScene MainMenu;

    /// <summary>The Dressup scene built last (by StartDressupMiniGameCommand), or null.</summary>
    public static DressupScene Dressup;

    /// <summary>
    /// Registers the builders of the module scenes the code loads by name, then builds the Main
    /// scene: MainRoot with the loading view, the start button and the quit view under it. Loading
    /// starts as the loading view wakes.
    /// </summary>
    public static MainScene BuildMain()
    {
        PersistantData = null;
        Ads = null;
        Analytics = null;
        IAP = null;
        Notifications = null;
        MainMenu = null;
        Dressup = null;
        EngineHost.RegisterScene("PersistantData", () => BuildPersistantData());
        EngineHost.RegisterScene("Ads", () => BuildAds());
        EngineHost.RegisterScene("Analytics", () => BuildAnalytics());
        EngineHost.RegisterScene("IAP", () => BuildIAP());
        EngineHost.RegisterScene("Notifications", () => BuildNotifications());
        EngineHost.RegisterScene("MainMenu", () => BuildMainMenu());
        EngineHost.RegisterScene("Dressup", () => BuildDressup());

        MainScene scene = new MainScene();
        GameObject root = new GameObject("Main");
        scene.Root = root.AddComponent<MainRoot>();

        GameObject startButton = Child(root, "StartButton");
        scene.StartButton = startButton.AddComponent<Button>();
        StartGameButtonView startView = startButton.AddComponent<StartGameButtonView>();
        EngineHost.SetField(startView, "_button", scene.StartButton);
        startButton.SetActive(true);

        GameObject quit = Child(root, "QuitGame");
        scene.QuitGame = quit.AddComponent<QuitGameView>();
        quit.SetActive(true);

        GameObject loading = Child(root, "Loading");
        scene.LoadingBar = Child(loading, "LoadingBar");
        scene.LoadingImage = scene.LoadingBar.AddComponent<Image>();
        scene.LoadingText = scene.LoadingBar.AddComponent<Text>();
        scene.LoadingBar.SetActive(true);
        LoadDatabaseView loadingView = loading.AddComponent<LoadDatabaseView>();
        EngineHost.SetField(loadingView, "_loadingBar", scene.LoadingBar);
        EngineHost.SetField(loadingView, "_loadingImage", scene.LoadingImage);
        EngineHost.SetField(loadingView, "_loadingText", scene.LoadingText);
        EngineHost.SetField(loadingView, "_startButton", startButton);
        loading.SetActive(true);

        return scene;
    }

    /// <summary>
    /// The PersistantData scene: PersistantDataRoot with the gold view (text, bar, store button),
    /// the experience view (level, experience still needed, bar) and the add-currency view.
    /// </summary>
    public static PersistantDataScene BuildPersistantData()
    {
        PersistantDataScene scene = new PersistantDataScene();
        GameObject root = new GameObject("PersistantData");
        scene.Root = root.AddComponent<PersistantDataRoot>();

        GameObject gold = Child(root, "Gold");
        scene.GoldText = Part<Text>(gold, "GoldText");
        scene.GoldBar = Image(gold, "GoldBar");
        scene.StoreButton = Part<Button>(gold, "StoreButton");
        BaseGoldView goldView = gold.AddComponent<BaseGoldView>();
        EngineHost.SetField(goldView, "_goldText", scene.GoldText);
        EngineHost.SetField(goldView, "_goldBar", scene.GoldBar);
        EngineHost.SetField(goldView, "_storeButton", scene.StoreButton);
        gold.SetActive(true);

        GameObject experience = Child(root, "Experience");
        scene.LevelText = Part<Text>(experience, "LevelText");
        scene.ExperienceText = Part<Text>(experience, "ExperienceText");
        scene.ExperienceBar = Image(experience, "ExperienceBar");
        ExperienceImageView experienceView = experience.AddComponent<ExperienceImageView>();
        EngineHost.SetField(experienceView, "_levelText", scene.LevelText);
        EngineHost.SetField(experienceView, "_experienceText", scene.ExperienceText);
        EngineHost.SetField(experienceView, "_experienceBar", scene.ExperienceBar);
        experience.SetActive(true);

        scene.AddCurrency = Part<AddCurrencyView>(root, "AddCurrency");

        PersistantData = scene;
        return scene;
    }

    /// <summary>
    /// The Ads scene: AdsRoot with the black screen (hidden) and the ad player, WelbeVelSystem
    /// with the AdsView that hands it the ShowAdsSignal.
    /// </summary>
    public static AdsScene BuildAds()
    {
        AdsScene scene = new AdsScene();
        GameObject root = new GameObject("Ads");
        scene.Root = root.AddComponent<AdsRoot>();

        scene.BlackScreen = Child(root, "BlackScreen");
        GameObject system = Child(root, "WelbeVelSystem");
        system.AddComponent<WelbeVelSystem>().BlackScreen = scene.BlackScreen;
        system.AddComponent<AdsView>();
        system.SetActive(true);

        Ads = scene;
        return scene;
    }

    /// <summary>The Analytics scene: AnalyticsRoot with the AnalyticsView that sends the events.</summary>
    public static AnalyticsScene BuildAnalytics()
    {
        AnalyticsScene scene = new AnalyticsScene();
        GameObject root = new GameObject("Analytics");
        scene.Root = root.AddComponent<WelbeVel.Modules.Analysis.Config.AnalyticsRoot>();
        Part<WelbeVel.Modules.Analysis.Views.AnalyticsView>(root, "AnalyticsView");

        Analytics = scene;
        return scene;
    }

    /// <summary>
    /// The IAP scene: IAPRoot with the store canvas and its handler, the store view, the show and
    /// hide buttons, the currency handler and one item button per currency pack of the settings.
    /// </summary>
    public static IAPScene BuildIAP()
    {
        IAPScene scene = new IAPScene();
        GameObject root = new GameObject("IAP");
        scene.Root = root.AddComponent<IAPRoot>();

        GameObject canvas = Child(root, "StoreCanvas");
        scene.StoreCanvas = canvas.AddComponent<CanvasGroup>();
        EngineHost.SetField(canvas.AddComponent<CanvasHandler>(), "_canvasGroup", scene.StoreCanvas);
        canvas.SetActive(true);
        GameObject store = Child(root, "Store");
        EngineHost.SetField(store.AddComponent<IAPStoreView>(), "_canvas", canvas);
        store.SetActive(true);
        scene.ShowButton = StoreButton(root, "ShowStore", ActionType.Show);
        scene.HideButton = StoreButton(root, "HideStore", ActionType.Hide);
        Part<CurrencyHandlerView>(root, "CurrencyHandler");

        scene.Items = new Dictionary<string, Button>();
        foreach (CurrencyPack pack in Global.CurrencyPacks)
        {
            GameObject item = Child(root, "Item " + pack.PackID);
            Button button = item.AddComponent<Button>();
            IAPItemView view = item.AddComponent<IAPItemView>();
            EngineHost.SetField(view, "_button", button);
            EngineHost.SetField(view, "_id", pack.PackID);
            item.SetActive(true);
            scene.Items[pack.PackID] = button;
        }

        IAP = scene;
        return scene;
    }

    /// <summary>A button that shows or hides the store.</summary>
    private static Button StoreButton(GameObject root, string name, ActionType action)
    {
        GameObject go = Child(root, name);
        Button button = go.AddComponent<Button>();
        ShowHideStoreView view = go.AddComponent<ShowHideStoreView>();
        EngineHost.SetField(view, "_action", action);
        EngineHost.SetField(view, "_button", button);
        go.SetActive(true);
        return button;
    }

    /// <summary>
    /// The Notifications scene: NotificationsRoot with the quit confirmation panel and its confirm
    /// and cancel buttons.
    /// </summary>
    public static NotificationsScene BuildNotifications()
    {
        NotificationsScene scene = new NotificationsScene();
        GameObject root = new GameObject("Notifications");
        scene.Root = root.AddComponent<NotificationsRoot>();

        GameObject quit = Child(root, "QuitNotification");
        scene.QuitPanel = Child(quit, "Panel");
        scene.ConfirmButton = Child(scene.QuitPanel, "Confirm").AddComponent<Button>();
        scene.CancelButton = Child(scene.QuitPanel, "Cancel").AddComponent<Button>();
        scene.ConfirmButton.gameObject.SetActive(true);
        scene.CancelButton.gameObject.SetActive(true);
        scene.QuitPanel.SetActive(true);
        QuitNotificationView view = quit.AddComponent<QuitNotificationView>();
        EngineHost.SetField(view, "_panel", scene.QuitPanel);
        EngineHost.SetField(view, "_confirmButton", scene.ConfirmButton);
        EngineHost.SetField(view, "_cancelButton", scene.CancelButton);
        quit.SetActive(true);

        Notifications = scene;
        return scene;
    }

    /// <summary>
    /// The main menu scene, built when the code loads "MainMenu":
    /// MainMenuRoot with AutoLoadData (four preset horses, background 0), the stables
    /// (StableDoorsView with a stable prefab and a mane container), the horse-for-tokens button,
    /// the mini-game result stars, the girl (reloaded when a dress-up outfit is saved) and, last,
    /// StableControlView, whose registration creates a stable per saved horse.
    /// </summary>
    public static MainMenuScene BuildMainMenu()
    {
        MainMenuScene scene = new MainMenuScene();
        GameObject root = new GameObject("MainMenu");
        scene.Root = root.AddComponent<MainMenuRoot>();

        GameObject data = Child(root, "AutoLoadData");
        AutoLoadData autoLoad = data.AddComponent<AutoLoadData>();
        autoLoad._newGamePreset = new Horse[4];
        for (int id = 0; id < autoLoad._newGamePreset.Length; id++)
        {
            autoLoad._newGamePreset[id] = new Horse();
            autoLoad._newGamePreset[id].SetID(id);
        }
        autoLoad._defaultBackgroundIDs = new[] { 0 };
        data.SetActive(true);

        GameObject stables = Child(root, "Stables");
        scene.StableList = Child(stables, "StableList").transform;
        scene.StableList.gameObject.SetActive(true);
        scene.Options = Child(root, "Options").AddComponent<CanvasGroup>();
        // The options panel starts hidden; a horse click shows it.
        scene.Options.alpha = 0f;
        scene.Options.blocksRaycasts = false;
        scene.Options.interactable = false;
        scene.Options.gameObject.SetActive(true);
        scene.ButtonSound = Child(root, "ButtonSound").AddComponent<AudioSource>();
        scene.ButtonSound.gameObject.SetActive(true);
        StableDoorsView doors = stables.AddComponent<StableDoorsView>();
        EngineHost.SetField(doors, "StablePrefab", StablePrefab());
        EngineHost.SetField(doors, "_maneContainer", ManeContainer());
        EngineHost.SetField(doors, "_stableListParent", scene.StableList);
        EngineHost.SetField(doors, "_options", scene.Options);
        EngineHost.SetField(doors, "_buttonSound", scene.ButtonSound);
        stables.SetActive(true);

        GameObject randomHorse = Child(root, "RandomHorse");
        scene.RandomHorseButton = randomHorse.AddComponent<Button>();
        scene.TokenText = randomHorse.AddComponent<Text>();
        scene.HorseNotification = Child(randomHorse, "HorseNotification");
        scene.TokenNotification = Child(randomHorse, "TokenNotification");
        scene.RandomHorse = randomHorse.AddComponent<RandomHorseView>();
        scene.RandomHorse._button = scene.RandomHorseButton;
        scene.RandomHorse._text = scene.TokenText;
        scene.RandomHorse._horseNotification = scene.HorseNotification;
        scene.RandomHorse._showTokenNotification = scene.TokenNotification;
        // Brought to the front whenever a stable is created.
        randomHorse.AddComponent<TailHorseView>();
        randomHorse.SetActive(true);

        // Reward videos: one pays tokens (shown on the token count), one pays gold.
        GameObject adError = Child(root, "AdErrorNotification");
        RewardAdvert reward = RewardButton(root, "RewardAdvert").AddComponent<RewardAdvert>();
        reward._text = scene.TokenText;
        reward._errorNotification = adError;
        reward.GetComponent<Button>().onClick.AddListener(reward.ShowRewardAdvert);
        reward.gameObject.SetActive(true);
        RewardAdvertGold rewardGold = RewardButton(root, "RewardAdvertGold").AddComponent<RewardAdvertGold>();
        rewardGold._text = rewardGold.gameObject.AddComponent<Text>();
        rewardGold._errorNotification = adError;
        rewardGold.GetComponent<Button>().onClick.AddListener(rewardGold.ShowRewardAdvert);
        rewardGold.gameObject.SetActive(true);

        // One button per mini-game in the options panel; Makeup and the ones after it are locked
        // until bought.
        foreach (WelbeVel.Modules.Modifications.Config.MiniGameType type in
                 System.Enum.GetValues(typeof(WelbeVel.Modules.Modifications.Config.MiniGameType)))
        {
            MiniGameButton(scene.Options.gameObject, type, type >= WelbeVel.Modules.Modifications.Config.MiniGameType.Makeup);
        }

        // The last mini-game's result as three stars; it stays when the mini-game closes.
        GameObject result = Child(root, "Result");
        scene.Stars = new Image[3];
        for (int i = 0; i < scene.Stars.Length; i++)
        {
            scene.Stars[i] = Part<Image>(result, "Star" + i);
        }
        EngineHost.SetField(result.AddComponent<WelbeVel.Modules.MiniGames.Views.BaseMiniGameResultView>(), "_stars", scene.Stars);
        result.SetActive(true);

        GirlSpawn girlSpawn = GirlSpawn(root);
        GameObject girl = Child(root, "Girl");
        scene.Girl = girl.AddComponent<ReloadGirl>();
        scene.Girl.spawn = girlSpawn;
        girl.SetActive(true);

        GameObject control = Child(root, "StableControl");
        control.AddComponent<StableControlView>()._girl = scene.Girl;
        control.SetActive(true);

        MainMenu = scene;
        return scene;
    }

    /// <summary>
    /// The Dressup scene, built when the code loads "Dressup": DressupRoot with the girl spawn, the
    /// reload view that tells the main menu, the clothes controller and the hire panel (its
    /// confirmation hidden, gold through an add-currency view).
    /// </summary>
    public static DressupScene BuildDressup()
    {
        DressupScene scene = new DressupScene();
        GameObject root = new GameObject("Dressup");
        scene.Root = root.AddComponent<DressupRoot>();
        scene.GirlSpawn = GirlSpawn(root);

        GameObject controller = Child(root, "GirlController");
        scene.GirlController = controller.AddComponent<GirlController>();
        scene.GirlController.spawn = scene.GirlSpawn;
        scene.GirlController._reload = Part<ReloadMainView>(root, "ReloadMain");
        controller.SetActive(true);

        scene.HireConfirmation = Child(root, "HireConfirmation");
        GameObject hire = Child(root, "HirePanel");
        scene.HirePanel = hire.AddComponent<HirePanel>();
        scene.HirePanel.girlSpawn = scene.GirlSpawn;
        scene.HirePanel.currencyView = Part<AddCurrencyView>(root, "Currency");
        scene.HirePanel.hireConfirmation = scene.HireConfirmation;
        scene.HirePanel.OnFailedPurchase = new UnityEngine.Events.UnityEvent();
        hire.SetActive(true);

        Dressup = scene;
        return scene;
    }

    /// <summary>A GirlSpawn with its container and the girl prefabs; it spawns the owned girl at Start.</summary>
    private static GirlSpawn GirlSpawn(GameObject root)
    {
        GameObject go = Child(root, "GirlSpawn");
        GirlSpawn spawn = go.AddComponent<GirlSpawn>();
        GameObject container = new GameObject("Container");
        container.transform.SetParent(go.transform);
        spawn.container = container.transform;
        // Kept under an inactive holder, so the prefabs themselves never run.
        GameObject prefabs = Child(go, "Prefabs");
        spawn.girlPrefabs = new[] { GirlPrefab(prefabs, "Girl0"), GirlPrefab(prefabs, "Girl1") };
        go.SetActive(true);
        return spawn;
    }

    /// <summary>
    /// A girl with two clothing categories of three items each; the start outfit wears item 0 of
    /// category 0 and nothing of category 1.
    /// </summary>
    private static GameObject GirlPrefab(GameObject prefabs, string name)
    {
        GameObject girl = Child(prefabs, name);
        List<Catagory> catagories = new List<Catagory>();
        for (int c = 0; c < 2; c++)
        {
            GameObject catagoryObject = Child(girl, "Catagory" + c);
            Zenrodor.Item[] items = new Zenrodor.Item[3];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = Child(catagoryObject, "Item" + c + i).AddComponent<Zenrodor.ItemAppear>();
            }
            Catagory catagory = catagoryObject.AddComponent<Catagory>();
            catagory.ID = c;
            catagory._itemList = items;
            catagoryObject.SetActive(true);
            catagories.Add(catagory);
        }
        SaveGirl save = girl.AddComponent<SaveGirl>();
        save._catagories = catagories;
        save._startGirl = new Girl(new List<ClothingCatagory>
        {
            new ClothingCatagory { ID = 0, item = 0 },
            new ClothingCatagory { ID = 1, item = -1 }
        });
        girl.SetActive(true);
        return girl;
    }

    /// <summary>An inactive child with a Button, for a reward video.</summary>
    private static GameObject RewardButton(GameObject root, string name)
    {
        GameObject button = Child(root, name);
        button.AddComponent<Button>();
        return button;
    }

    /// <summary>
    /// A mini-game button named "&lt;type&gt;Button"; a locked one also has a "Lock" child, the
    /// mini-game shop item (id = the type's number) and the purchase views that unlock it.
    /// </summary>
    private static void MiniGameButton(GameObject options, WelbeVel.Modules.Modifications.Config.MiniGameType type, bool locked)
    {
        GameObject miniGame = Child(options, type + "Button");
        Button button = miniGame.AddComponent<Button>();
        if (locked)
        {
            MinigameItem item = miniGame.AddComponent<MinigameItem>();
            item._purchaseView = miniGame.AddComponent<MiniGamePurchaseView>();
            item._minigameID = (int)type;
            PurchaseButtonView purchase = miniGame.AddComponent<PurchaseButtonView>();
            purchase._button = button;
            purchase._lock = Child(miniGame, "Lock");
            purchase._item = item;
        }

        WelbeVel.Modules.MainMenu.Views.StartMiniGameButtonView view =
            miniGame.AddComponent<WelbeVel.Modules.MainMenu.Views.StartMiniGameButtonView>();
        EngineHost.SetField(view, "_button", button);
        EngineHost.SetField(view, "_miniGameType", type);
        miniGame.SetActive(true);
    }

    /// <summary>
    /// The stable prefab: a door button with the Stable, the horse (two body images, head and body
    /// markings, a name field) and the container the mane goes into.
    /// </summary>
    private static GameObject StablePrefab()
    {
        GameObject stable = new GameObject("StablePrefab");
        stable.AddComponent<Button>();
        GameObject horse = new GameObject("Horse");
        horse.transform.SetParent(stable.transform);
        GameObject maneContainer = new GameObject("ManeContainer");
        maneContainer.transform.SetParent(horse.transform);

        HorsePrefab prefab = horse.AddComponent<HorsePrefab>();
        EngineHost.SetField(prefab, "_bodyImages", new[] { Image(horse, "Neck"), Image(horse, "Body") });
        EngineHost.SetField(prefab, "_maneImages", new Image[0]);
        // The markings images start off; a horse with configured markings turns them on.
        Image markingsHead = Image(horse, "MarkingsHead");
        Image markingsBody = Image(horse, "MarkingsBody");
        markingsHead.enabled = false;
        markingsBody.enabled = false;
        EngineHost.SetField(prefab, "_markingsImageHead", markingsHead);
        EngineHost.SetField(prefab, "_markingsImageBody", markingsBody);
        EngineHost.SetField(prefab, "_nameText", new GameObject("Name").AddComponent<InputField>());
        prefab.NameText.transform.SetParent(horse.transform);

        Stable component = stable.AddComponent<Stable>();
        EngineHost.SetField(component, "_prefab", prefab);
        EngineHost.SetField(component, "_maneContainer", maneContainer);
        return stable;
    }

    /// <summary>One mane prefab with two images.</summary>
    private static ManeContainer ManeContainer()
    {
        GameObject mane = new GameObject("Mane0");
        EngineHost.SetField(mane.AddComponent<Mane>(), "_maneImages", new[] { Image(mane, "ManeTop"), Image(mane, "ManeNeck") });

        ManeContainer container = new GameObject("ManeContainer").AddComponent<ManeContainer>();
        container.manes = new[] { mane };
        return container;
    }

    private static Image Image(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go.AddComponent<Image>();
    }

    /// <summary>An active child carrying a T.</summary>
    private static T Part<T>(GameObject parent, string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go.AddComponent<T>();
    }

    /// <summary>An inactive child, so its fields can be set before it wakes.</summary>
    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.SetActive(false);
        child.transform.SetParent(parent.transform);
        return child;
    }
}
