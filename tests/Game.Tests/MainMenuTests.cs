using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.HorseBraiding.SaveLoad;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// J4 stables, J5 horse for tokens and reward video, J7 mini-game buttons, J17 horse names.
    /// </summary>
    [Collection("Engine")]
    public class MainMenuTests
    {
        public MainMenuTests()
        {
            EngineHost.Reset();
        }

        [Fact]
        public void J4_NonHexConfigurationColourGivesWhiteWithWarning()
        {
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            Color color;
            try
            {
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
        public void J17_NamesAvoidRepeatsRenameMovesFolderAndSavedNameLoadsBack()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

            // Random names: no repeats while retries last; with one name left a repeat is taken.
            INameGenerator generator = new NameGenerator(new[] { "A" + tag, "B" + tag, "C" + tag });
            generator.SetMaxRetries(1000);
            string[] names = { generator.ReturnRandomName(), generator.ReturnRandomName(), generator.ReturnRandomName() };
            Assert.Equal(3, names.Distinct().Count());
            INameGenerator single = new NameGenerator(new[] { "D" + tag });
            Assert.Equal(single.ReturnRandomName(), single.ReturnRandomName());

            // Renaming moves the screenshot folder; empty or unchanged names are ignored.
            Horse horse = new Horse();
            horse.SetName("Old" + tag);
            string oldFolder = Application.persistentDataPath + "/Old" + tag;
            string newFolder = Application.persistentDataPath + "/New" + tag;
            Directory.CreateDirectory(oldFolder);
            File.WriteAllText(oldFolder + "/Horse0.png", "");
            horse.SetName("New" + tag);
            horse.SetName("");
            horse.SetName("New" + tag);
            Assert.Equal("New" + tag, horse.GetName());
            Assert.False(Directory.Exists(oldFolder));
            Assert.True(File.Exists(newFolder + "/Horse0.png"));
            Directory.Delete(newFolder, true);

            // The name field shows the horse's name and a new name overrides the persistent one,
            // which is saved and loaded back.
            GameObject go = new GameObject("Horse");
            InputField field = go.AddComponent<InputField>();
            go.SetActive(false);
            HorsePrefab prefab = go.AddComponent<HorsePrefab>();
            EngineHost.SetField(prefab, "_bodyImages", new Image[0]);
            EngineHost.SetField(prefab, "_maneImages", new Image[0]);
            EngineHost.SetField(prefab, "_nameText", field);
            go.SetActive(true);
            HorsePersitent persitent = new HorsePersitent(7, horse.GetName(), null);
            prefab.Instantiation(new HorseBody(Color.white), new HorseMane(Color.white), persitent);
            Assert.Equal("New" + tag, field.text);
            prefab.SetName("Star" + tag, true);
            Assert.Equal("Star" + tag, field.text);
            persitent.SaveName();
            HorsePersitent loaded = new HorsePersitent(7, string.Empty, null);
            loaded.LoadName();
            Assert.Equal("Star" + tag, loaded.Name);
        }
    }
}
