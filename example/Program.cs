/*
 * Drives the game start in code, as the engine would, and prints what each step leaves on screen.
 * Scenes.BuildMain builds the Main scene, and frames then run until the loading bar hides. Start
 * is then clicked. If that built the main menu, the run clicks the first stable's door and renames
 * its horse. Start is clicked again, and finally the quit prompt is opened and cancelled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.HorseBraiding.SaveLoad;

/// <summary>
/// Does the engine's part for the start: builds the Main scene, runs frames until loading ends,
/// presses Start, and prints what it sees.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.WriteLine("== Boot: building the Main scene");
        MainScene main = Scenes.BuildMain();

        int frame = 0;
        // The 1000-frame cap ends the loop even if loading never hides the bar.
        while (main.LoadingBar.activeSelf && frame < 1000)
        {
            // This prints every 50th frame only, for example frames 0, 50 and 100.
            if (frame % 50 == 0)
                Console.WriteLine("frame " + frame + ": loading bar " + main.LoadingImage.fillAmount.ToString("0.00"));
            EngineHost.RunFrames(1);
            frame++;
        }

        Console.WriteLine("frame " + frame + ": loading bar " + main.LoadingImage.fillAmount.ToString("0.00")
                          + ", loading bar shown: " + main.LoadingBar.activeSelf);
        Console.WriteLine("scenes loaded: " + string.Join(", ", EngineHost.LoadedScenes));
        Console.WriteLine("horses in the database: " + HorseFactory.GetMaxHorses());
        Console.WriteLine("gold shown: " + Scenes.PersistantData.GoldText.text + ", level shown: " + Scenes.PersistantData.LevelText.text);
        Console.WriteLine("start button shown: " + main.StartButton.gameObject.activeSelf);

        Console.WriteLine("== Start the game: clicking Start");
        main.StartButton.onClick.Invoke();
        // One frame runs after the click so the work it starts can take effect before the scenes
        // are listed.
        EngineHost.RunFrames(1);
        Console.WriteLine("scenes loaded: " + string.Join(", ", EngineHost.LoadedScenes));
        Console.WriteLine("start button interactable: " + main.StartButton.interactable);
        // Scenes.MainMenu stays null unless the "MainMenu" builder registered in BuildMain has
        // run.
        if (Scenes.MainMenu != null)
        {
            Console.WriteLine("stables in the main menu: " + Scenes.MainMenu.StableList.childCount);
            foreach (HorsePrefab horse in Scenes.MainMenu.StableList.gameObject.GetComponentsInChildren<HorsePrefab>())
                Console.WriteLine("  stable: " + horse.NameText.text + ", body " + BodyColor(horse));

            Console.WriteLine("== Stables: clicking the first stable's door");
            // Child 0 of the stable list is the first stable created, and its root carries the
            // door Button.
            Scenes.MainMenu.StableList.GetChild(0).GetComponent<Button>().onClick.Invoke();
            Console.WriteLine("current horse: " + Persistance.GetCurrentHorse().GetName()
                              + ", options shown: " + (Scenes.MainMenu.Options.alpha == 1f));

            Console.WriteLine("== Horse names: typing Blaze into the first stable's name field");
            InputField name = Scenes.MainMenu.StableList.gameObject.GetComponentsInChildren<HorsePrefab>()[0].NameText;
            name.text = "Blaze";
            // Setting text does not raise onEndEdit, so the end of editing is invoked by hand.
            name.onEndEdit.Invoke(name.text);
            string save = Application.persistentDataPath + "/SaveGame.sav";
            Console.WriteLine("first horse: " + Persistance.HorseList[0].GetName() + ", saved to " + save
                              + " at " + System.IO.File.GetLastWriteTime(save).ToString("HH:mm:ss.fff"));
        }

        Console.WriteLine("clicking Start again");
        main.StartButton.onClick.Invoke();
        EngineHost.RunFrames(1);
        // Counting "MainMenu" entries shows whether the second click loaded the main menu again.
        Console.WriteLine("MainMenu loads: " + EngineHost.LoadedScenes.FindAll(s => s == "MainMenu").Count);

        Console.WriteLine("== Quit prompt: Escape released");
        EngineHost.PressKeyUp(KeyCode.Escape);
        EngineHost.RunFrames(1);
        Console.WriteLine("quit confirmation shown: " + Scenes.Notifications.QuitPanel.activeSelf);
        Console.WriteLine("cancel");
        Scenes.Notifications.CancelButton.onClick.Invoke();
        Console.WriteLine("quit confirmation shown: " + Scenes.Notifications.QuitPanel.activeSelf
                          + ", quit requested: " + EngineHost.QuitRequested);
    }

    /// <summary>The colour of the horse's body image, as the stable shows it.</summary>
    private static Color BodyColor(HorsePrefab horse)
    {
        // The stable prefab's horse has two body images, Neck and Body; this picks the one named
        // Body.
        return Array.Find(horse.GetComponentsInChildren<Image>(), image => image.gameObject.name == "Body").color;
    }
}
