/*
 * Exercises the main menu end to end, mostly by booting the Main scene, waiting out its loading
 * bar, clicking Start and acting on the resulting MainMenuScene. The constructor resets the engine
 * host and the video handler, deletes the save and empties Persistance's statics, so each test
 * begins as a first run. ForgetLoadedGame replaces those statics by reflection, which lets a test
 * write a save, forget it and boot again as after an app restart. Assertions read stables,
 * buttons, Persistance's horses and tokens, and the currency bound in the menu's injection
 * context. BootToMainMenu and Find are also used by MiniGameTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Data.Entities;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.PersistantData.Config;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Stables, horse for tokens and reward video, mini-game buttons, horse names.
    /// </summary>
    [Collection("Engine")]
    public class MainMenuTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test and no test
        /// sees horses, tokens or scenes left by another.
        /// </summary>
        public MainMenuTests()
        {
            EngineHost.Reset();
            HeyzapHandler.Reset();
            NewGame();
        }

        /// <summary>No save files and nothing in memory: the first run of the game.</summary>
        private static void NewGame()
        {
            // Deleting the file alone would leave the horses already loaded in Persistance's
            // statics, which is why ForgetLoadedGame follows.
            Persistance.DeleteSave();
            ForgetLoadedGame();
        }

        /// <summary>Persistance keeps its data in statics; a restart of the app starts them empty.</summary>
        private static void ForgetLoadedGame()
        {
            // GetField returns null for a name that does not match a private static field, and
            // SetValue on that null then throws, so these names must follow Persistance's fields
            // exactly.
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            // New empty GameData and PurchaseData drop every horse and token held in memory until
            // LoadGame or a boot reads the save file again.
            typeof(Persistance).GetField("_gameData", flags).SetValue(null, new GameData());
            typeof(Persistance).GetField("_purchaseData", flags).SetValue(null, new PurchaseData());
            // The current horse goes back to null; clicking a stable door sets it again.
            typeof(Persistance).GetField("m_currentHorse", flags).SetValue(null, null);
        }

        /// <summary>
        /// Boots the Main scene as the example does (which loads the module scenes) and clicks
        /// Start, which loads the main menu.
        /// </summary>
        internal static MainMenuScene BootToMainMenu()
        {
            // The loop runs one frame at a time while the loading bar is shown, capped at 1000
            // frames so a bar that never hides cannot hang the test; MainTests allows 260 frames
            // for the bar.
            MainScene main = Scenes.BuildMain();
            for (int frame = 0; frame < 1000 && main.LoadingBar.activeSelf; frame++)
            {
                EngineHost.RunFrames(1);
            }

            // One frame after the click lets the requested MainMenu load complete before
            // Scenes.MainMenu is read.
            main.StartButton.onClick.Invoke();
            EngineHost.RunFrames(1);
            return Scenes.MainMenu;
        }

        /// <summary>
        /// Depth-first search by name: each child is compared, then its whole subtree is searched,
        /// before the next sibling is tried, so the first match in that order wins; the parent
        /// itself is never compared and null comes back when nothing matches. With children A
        /// (which holds Body) and Body, Find(root, "Body") returns A's Body.
        /// </summary>
        internal static Transform Find(Transform parent, string name)
        {
            foreach (Transform child in parent)
            {
                Transform found = child.name == name ? child : Find(child, name);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Each two-digit hex pair is read in base 16 and divided by 255, then compared with one
        /// channel to three decimals; for "FF0000" red must be 1 and green and blue 0. Alpha is not
        /// checked, and the string needs at least six characters.
        /// </summary>
        private static void AssertColor(string hex, Color color)
        {
            Assert.Equal(Convert.ToInt32(hex.Substring(0, 2), 16) / 255f, color.r, 3);
            Assert.Equal(Convert.ToInt32(hex.Substring(2, 2), 16) / 255f, color.g, 3);
            Assert.Equal(Convert.ToInt32(hex.Substring(4, 2), 16) / 255f, color.b, 3);
        }

        [Fact]
        public void NewGameShowsOneStablePerPresetHorseAndADoorClickSelectsIt()
        {
            MainMenuScene menu = BootToMainMenu();

            // With no save, the boot builds the stables from the preset horses, four of them in
            // this order, and writes them to SaveGame.sav.
            Stable[] stables = menu.StableList.gameObject.GetComponentsInChildren<Stable>();
            Assert.Equal(4, stables.Length);
            Assert.Equal(4, Persistance.HorseList.Count);
            Assert.True(File.Exists(Application.persistentDataPath + "/SaveGame.sav"));
            Assert.Equal(new[] { "Bella", "Storm", "Sunny", "Midnight" }, stables.Select(s => s.Prefab.NameText.text));

            Transform bella = stables[0].Prefab.transform;
            // The first preset's body and top mane take their configured colours and its head
            // marking is on; markings a preset lacks have their Image disabled rather than
            // removed.
            AssertColor("8B4513", Find(bella, "Body").GetComponent<Image>().color);
            AssertColor("2F1B0C", Find(bella, "ManeTop").GetComponent<Image>().color);
            Image star = Find(bella, "MarkingsHead").GetComponent<Image>();
            Assert.True(star.enabled);
            Assert.Equal("Markings_Head_Star", star.sprite.name);
            Assert.False(Find(stables[1].Prefab.transform, "MarkingsHead").GetComponent<Image>().enabled);
            Assert.False(Find(stables[2].Prefab.transform, "MarkingsBody").GetComponent<Image>().enabled);

            // Clicking the second stable's door makes its horse current, shows and enables the
            // options group, plays the button sound and leaves option type 1 in the colour ID
            // factory, which is taken from the injection binder and cast to its concrete type to
            // read it.
            stables[1].GetComponent<Button>().onClick.Invoke();

            Assert.Same(stables[1].Prefab.HorseBase, Persistance.GetCurrentHorse());
            Assert.Equal(1f, menu.Options.alpha);
            Assert.True(menu.Options.interactable);
            Assert.True(menu.ButtonSound.isPlaying);
            ColorIDFactory colorIDs = (ColorIDFactory)menu.Root.context.injectionBinder.GetInstance<IColorIDFactory>();
            Assert.Equal(1, colorIDs.OptionType);
        }

        [Fact]
        public void SavedGameIsLoadedInsteadOfPresets()
        {
            // The horse is saved with configuration ID 3 and name Comet, then forgotten in memory,
            // so the boot has to read it from the file; a single stable means no presets were
            // added beside the saved horse.
            Horse saved = new Horse();
            saved.SetID(3);
            saved.SetName("Comet");
            Persistance.AddHorse(saved);
            Persistance.SaveGame();
            ForgetLoadedGame();

            MainMenuScene menu = BootToMainMenu();

            Stable stable = Assert.Single(menu.StableList.gameObject.GetComponentsInChildren<Stable>());
            Assert.Equal("Comet", stable.Prefab.NameText.text);
            Assert.Equal(3, stable.Prefab.HorseBase.GetID());
        }

        [Fact]
        public void SubmittedResultRebuildsEachStableOnce()
        {
            MainMenuScene menu = BootToMainMenu();

            // The result goes through the signal bound in the menu's context; still four stables
            // after a frame shows the list was rebuilt, not added to.
            menu.Root.context.injectionBinder.GetInstance<SubmitResultSignal>().Dispatch(new Result(MiniGameName.Braiding, 2, 2));
            EngineHost.RunFrames(1);

            Assert.Equal(4, menu.StableList.gameObject.GetComponentsInChildren<Stable>().Length);
        }

        [Fact]
        public void TokensBuyARandomHorseAndRewardVideosPayTokensAndGold()
        {
            MainMenuScene menu = BootToMainMenu();
            // The PersistantData scene, which boot loads, holds the gold the gold video pays into.
            ICurrency currency = menu.Root.context.injectionBinder.GetInstance<ICurrency>();
            // Gold is read first because the PersistantData scene may start with any amount, so
            // only the difference is checked.
            int gold = currency.Amount;

            // With no tokens the random-horse button only shows the token notification: no token
            // is spent and no horse is added.
            menu.RandomHorseButton.onClick.Invoke();
            Assert.True(menu.TokenNotification.activeSelf);
            Assert.False(menu.HorseNotification.activeSelf);
            Assert.Equal(0, Persistance.GetTokens());
            Assert.Equal(4, Persistance.HorseList.Count);

            Button tokenVideo = Find(menu.Root.transform, "RewardAdvert").GetComponent<Button>();
            // Three token videos give 3 tokens; the purchase then shows 0, so a random horse costs
            // 3 here, and it appears both in Persistance and as a fifth stable.
            for (int i = 0; i < 3; i++)
            {
                tokenVideo.onClick.Invoke();
            }
            Assert.Equal("3", menu.TokenText.text);

            menu.RandomHorseButton.onClick.Invoke();
            Assert.True(menu.HorseNotification.activeSelf);
            Assert.Equal("0", menu.TokenText.text);
            Assert.Equal(5, Persistance.HorseList.Count);
            Assert.Equal(5, menu.StableList.gameObject.GetComponentsInChildren<Stable>().Length);
            // The bought horse's configuration ID lies between 0 and GetMaxHorses() - 1, which is
            // 0 to 3 with the four horses MainTests finds after boot.
            Assert.InRange(Persistance.HorseList[4].GetID(), 0, HorseFactory.GetMaxHorses() - 1);

            // A gold video adds exactly 1 to the bound currency.
            Find(menu.Root.transform, "RewardAdvertGold").GetComponent<Button>().onClick.Invoke();
            Assert.Equal(gold + 1, currency.Amount);

            // Emptying memory and loading from disk shows that both the spent tokens and the fifth
            // horse were saved; LoadGame must report success.
            ForgetLoadedGame();
            Assert.True(Persistance.LoadGame());
            Assert.Equal(0, Persistance.GetTokens());
            Assert.Equal(5, Persistance.HorseList.Count);
        }

        [Fact]
        public void RewardVideoAfterAFetchFailurePaysOnce()
        {
            MainMenuScene menu = BootToMainMenu();
            ICurrency currency = menu.Root.context.injectionBinder.GetInstance<ICurrency>();
            int gold = currency.Amount;
            Button tokenVideo = Find(menu.Root.transform, "RewardAdvert").GetComponent<Button>();
            Button goldVideo = Find(menu.Root.transform, "RewardAdvertGold").GetComponent<Button>();

            // Each video fails to load once, then the other button's video is watched.
            HeyzapHandler.Instance.NextVideoFetchFails = true;
            tokenVideo.onClick.Invoke();
            HeyzapHandler.Instance.NextVideoFetchFails = false;
            goldVideo.onClick.Invoke();
            HeyzapHandler.Instance.NextVideoFetchFails = true;
            goldVideo.onClick.Invoke();
            HeyzapHandler.Instance.NextVideoFetchFails = false;
            tokenVideo.onClick.Invoke();

            Assert.Equal(1, Persistance.GetTokens());
            Assert.Equal(gold + 1, currency.Amount);
        }

        [Fact]
        public void MiniGameButtonLoadsItsSceneAndABoughtItemUnlocksItsButton()
        {
            MainMenuScene menu = BootToMainMenu();
            // Nullable, so the checks also fail when the signal never fires.
            MiniGameName? passed = null;
            menu.Root.context.injectionBinder.GetInstance<PassMiniGameNameSignal>().AddListener(name => passed = name);

            // The hair salon button is usable from the start; its click loads HairSalon, which is
            // the last entry in EngineHost.LoadedScenes, and passes its name on the signal.
            Find(menu.Options.transform, "HairSalonButton").GetComponent<Button>().onClick.Invoke();
            Assert.Equal("HairSalon", EngineHost.LoadedScenes.Last());
            Assert.Equal(MiniGameName.HairSalon, passed);

            // The spa starts locked, with its button not interactable and its Lock child shown;
            // ItemUnlock flips both, after which its click loads Spa.
            Transform spa = Find(menu.Options.transform, "SpaButton");
            Assert.False(spa.GetComponent<Button>().interactable);
            Assert.True(Find(spa, "Lock").gameObject.activeSelf);

            spa.GetComponent<MinigameItem>().ItemUnlock();
            Assert.True(spa.GetComponent<Button>().interactable);
            Assert.False(Find(spa, "Lock").gameObject.activeSelf);
            spa.GetComponent<Button>().onClick.Invoke();
            Assert.Equal("Spa", EngineHost.LoadedScenes.Last());
            Assert.Equal(MiniGameName.Spa, passed);
        }

        [Fact]
        public void NonHexConfigurationColourGivesWhiteWithWarning()
        {
            // Console output is swapped for a StringWriter to capture the warning, and the finally
            // puts the real writer back even if LoadColor throws, so later output is not
            // swallowed.
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            Color color;
            try
            {
                // For key Body1 LoadColor must give white and log a message that names the key.
                color = HorseColorFactory.LoadColor("Body1");
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal(Color.white, color);
            Assert.Contains("Could not parse the hex into a color Body1", log.ToString());
        }

        [Fact]
        public void NamesAvoidRepeats_AStableNameFieldRenamesItsHorseMovesItsFolderAndIsSaved()
        {
            // Eight hex characters of a new GUID make the names and folder names unique to this
            // run, so files left in persistentDataPath by earlier runs cannot clash.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

            // Random names: no repeats while retries last; with one name left a repeat is taken.
            INameGenerator generator = new NameGenerator(new[] { "A" + tag, "B" + tag, "C" + tag });
            // With three names and up to 1000 retries, three draws must all differ; a generator
            // with one name must give it twice, so running out of choices repeats a name rather
            // than failing.
            generator.SetMaxRetries(1000);
            string[] names = { generator.ReturnRandomName(), generator.ReturnRandomName(), generator.ReturnRandomName() };
            Assert.Equal(3, names.Distinct().Count());
            INameGenerator single = new NameGenerator(new[] { "D" + tag });
            Assert.Equal(single.ReturnRandomName(), single.ReturnRandomName());

            // Two saved horses of one configuration; the second has a screenshot folder.
            foreach (string name in new[] { "First" + tag, "Old" + tag })
            {
                // Both horses share configuration ID 2, so only their names tell them apart; the
                // second one's folder gets a Horse0.png to follow through the rename.
                Horse horse = new Horse();
                horse.SetID(2);
                horse.SetName(name);
                Persistance.AddHorse(horse);
            }
            Persistance.SaveGame();
            ForgetLoadedGame();
            string oldFolder = Application.persistentDataPath + "/Old" + tag;
            string newFolder = Application.persistentDataPath + "/New" + tag;
            Directory.CreateDirectory(oldFolder);
            File.WriteAllText(oldFolder + "/Horse0.png", "");
            MainMenuScene menu = BootToMainMenu();
            // Index 1 is the Old horse, since stables follow the save order, as the check after
            // the restart confirms.
            InputField field = menu.StableList.gameObject.GetComponentsInChildren<Stable>()[1].Prefab.NameText;

            // An empty edit renames nothing; a new name renames that horse and moves its folder.
            field.text = "";
            // Ending the edit with an empty text restores the horse's current name in the field.
            field.onEndEdit.Invoke(field.text);
            Assert.Equal("Old" + tag, field.text);
            field.text = "New" + tag;
            // A new name moves the old folder and its file under the new name; the test then
            // deletes the new folder to keep the data path clean.
            field.onEndEdit.Invoke(field.text);
            Assert.False(Directory.Exists(oldFolder));
            Assert.True(File.Exists(newFolder + "/Horse0.png"));
            Directory.Delete(newFolder, true);

            // After a restart the stables show the saved names.
            EngineHost.Reset();
            ForgetLoadedGame();
            menu = BootToMainMenu();
            Assert.Equal(new[] { "First" + tag, "New" + tag },
                         menu.StableList.gameObject.GetComponentsInChildren<Stable>().Select(s => s.Prefab.NameText.text));
        }
    }
}
