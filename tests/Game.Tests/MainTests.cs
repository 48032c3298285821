/*
 * Checks the Main scene's boot from MainRoot: building it loads the enabled module scenes and
 * caches the database at once, the loading bar then fills over frames before the Start button
 * appears, Start loads MainMenu a single time, and Escape raises a quit prompt through the
 * Notifications scene. Each test resets EngineHost itself. One test switches off the Ads module
 * inside the settings object Global keeps for the whole process and switches it back on in a
 * finally, so later tests in the same process still load Ads.
 */
using System.Reflection;
using UnityEngine;
using WelbeVel.Data.Entities;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.Notifications.Config;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Boot, start and the quit prompt, from MainRoot in the Main scene as the example
    /// builds it.
    /// </summary>
    [Collection("Engine")]
    public class MainTests
    {
        /// <summary>Frames for the loading bar's 3 + 2 seconds at 0.02 s a frame, and a few more.</summary>
        private const int LoadingFrames = 260;

        /// <summary>
        /// The boot assertions compare this list element by element, so it also fixes the order in
        /// which the modules are loaded.
        /// </summary>
        private static readonly string[] AllModuleScenes =
            { "Settings", "PersistantData", "Ads", "Analytics", "IAP", "Database", "Notifications" };

        [Fact]
        public void Boot_FillsTheBar_LoadsTheDatabaseAndEveryEnabledModule_ThenShowsStart()
        {
            EngineHost.Reset();

            MainScene main = Scenes.BuildMain();

            // Straight after building, the bar is nearly empty, yet every module scene is loaded
            // and the database container is cached, which gives four horses.
            Assert.True(main.LoadingImage.fillAmount < 0.01f);
            Assert.False(main.StartButton.gameObject.activeSelf);
            Assert.Equal(AllModuleScenes, EngineHost.LoadedScenes);
            var container = (DatabaseContainer)Resources.Load("DatabaseContainer");
            Assert.True(container.IsDatabaseCached());
            Assert.Equal(4, HorseFactory.GetMaxHorses());

            // 124 frames are 2.48 s, close to half of the 5 s, so the fill is checked as 0.5 to
            // one decimal while Start is still hidden.
            EngineHost.RunFrames(124);
            Assert.Equal(0.5f, main.LoadingImage.fillAmount, 1);
            Assert.False(main.StartButton.gameObject.activeSelf);

            EngineHost.RunFrames(LoadingFrames - 124);
            Assert.Equal(1f, main.LoadingImage.fillAmount);
            Assert.False(main.LoadingBar.activeSelf);
            Assert.True(main.StartButton.gameObject.activeSelf);
            // The load list is the same after the bar finishes, so no module scene is loaded a
            // second time.
            Assert.Equal(AllModuleScenes, EngineHost.LoadedScenes);
        }

        [Fact]
        public void AModuleSwitchedOffInTheSettings_IsNotLoaded()
        {
            EngineHost.Reset();
            // Global keeps the settings asset it loaded first for the whole process.
            Assert.True(Global.AdsModuleEnabled);
            // The private settings instance is reached by reflection and _adsModuleEnabled is
            // changed on it directly.
            var settings = (GlobalSettings)typeof(Global).GetField("_settings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            EngineHost.SetField(settings.CoreModules, "_adsModuleEnabled", false);
            try
            {
                Scenes.BuildMain();

                Assert.DoesNotContain("Ads", EngineHost.LoadedScenes);
                // Six of the seven module scenes remain.
                Assert.Equal(6, EngineHost.LoadedScenes.Count);
            }
            finally
            {
                EngineHost.SetField(settings.CoreModules, "_adsModuleEnabled", true);
            }
        }

        [Fact]
        public void StartGame_OneClickLoadsTheMainMenuOnce_AndDisablesTheButton()
        {
            EngineHost.Reset();
            MainScene main = Scenes.BuildMain();
            EngineHost.RunFrames(LoadingFrames);

            main.StartButton.onClick.Invoke();
            EngineHost.RunFrames(1);

            // Assert.Single with a value requires exactly one matching entry, so the second click,
            // made after the button stopped being interactable, must not add another MainMenu
            // load.
            Assert.Single(EngineHost.LoadedScenes, "MainMenu");
            Assert.False(main.StartButton.interactable);

            main.StartButton.onClick.Invoke();
            EngineHost.RunFrames(1);

            Assert.Single(EngineHost.LoadedScenes, "MainMenu");
        }

        [Fact]
        public void QuitPrompt_EscapeShowsIt_CancelEnablesItAgain_ConfirmQuits()
        {
            EngineHost.Reset();
            MainScene main = Scenes.BuildMain();
            int shown = 0;
            // Counting ShowNotificationSignal dispatches separates a newly shown prompt from one
            // that is already up.
            main.Root.context.injectionBinder.GetInstance<ShowNotificationSignal>().AddListener(type => shown++);

            EngineHost.PressKeyUp(KeyCode.Escape);
            EngineHost.RunFrames(1);
            Assert.True(Scenes.Notifications.QuitPanel.activeSelf);
            Assert.Equal(1, shown);

            // A second Escape while the prompt is up shows nothing new.
            EngineHost.PressKeyUp(KeyCode.Escape);
            EngineHost.RunFrames(1);
            Assert.Equal(1, shown);

            // Cancel hides the panel without requesting a quit, and Escape can then raise it again
            // as a second dispatch.
            Scenes.Notifications.CancelButton.onClick.Invoke();
            Assert.False(Scenes.Notifications.QuitPanel.activeSelf);
            Assert.False(EngineHost.QuitRequested);

            EngineHost.PressKeyUp(KeyCode.Escape);
            EngineHost.RunFrames(1);
            Assert.True(Scenes.Notifications.QuitPanel.activeSelf);
            Assert.Equal(2, shown);

            Scenes.Notifications.ConfirmButton.onClick.Invoke();
            Assert.True(EngineHost.QuitRequested);
        }
    }
}
