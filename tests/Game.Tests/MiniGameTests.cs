/*
 * Drives the mini-game code both through whole plays and through single components. The two play
 * tests use Modules to boot to the main menu, set a current horse, click the mini-game's menu
 * button, whose scene load runs MiniGameScene.Build through EngineHost, then step, trigger and end
 * the game and check stars, gold, XP, mane and save. The other tests build small object trees in
 * code, set private fields while objects are inactive, and push drag, trigger, touch and frame
 * input through EngineHost to check drag reactions, grouped event actions, tab stepping, scale
 * animation, swipes, particles, textures and decorations. The helpers at the end make inactive
 * children, drop pieces and tabs, and Removed treats a lost parent as destroyed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Assets.PrincessCastleStory.Scripts.Tabs;
using Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WelbeVel.HorseBraiding.Drag;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.MainMenu.Config;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.PersistantData.Config;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// These tests reset and drive the same process-wide engine host as the other test classes, so
    /// they share the serial Engine collection.
    /// </summary>
    [Collection("Engine")]
    public class MiniGameTests
    {
        [Fact]
        public void PlayMiniGame_StepsTriggersTimersResetEnd_ScoresAwardsAndRemovesRoot()
        {
            // CurrentHorse(1) starts the mane at 1, so a complete game can be seen to replace it
            // with the scene's 4.
            Modules modules = Modules.Build();
            Horse horse = CurrentHorse(1);
            // The short timer needs 0.1 s and the long one 0.2 s, about 5 and 10 frames at the
            // 0.02 s per frame that MainTests gives for the loading bar.
            MiniGameScene scene = modules.Open("Braiding", MiniGameName.Braiding, 4, 0.1f, 0.2f);

            // Steps: first shown with prev disabled; next moves on and disables itself at the end.
            Assert.True(scene.Step1.activeSelf && !scene.Step2.activeSelf && !scene.Step3.activeSelf);
            // Prev is hidden on the first step and Next on the last, and leaving step 1 disables
            // its icon.
            Assert.False(scene.Prev.gameObject.activeSelf);
            Assert.True(scene.Next.gameObject.activeSelf);
            scene.Next.onClick.Invoke();
            Assert.True(!scene.Step1.activeSelf && scene.Step2.activeSelf && !scene.Icon1.enabled);
            Assert.True(scene.Prev.gameObject.activeSelf);
            scene.Next.onClick.Invoke();
            Assert.True(!scene.Step2.activeSelf && scene.Step3.activeSelf);
            Assert.False(scene.Next.gameObject.activeSelf);
            scene.Prev.onClick.Invoke();
            Assert.True(scene.Step2.activeSelf && !scene.Step3.activeSelf);
            // Reset goes back to step 1 from any step and hides Prev again.
            scene.Reset.onClick.Invoke();
            Assert.True(scene.Step1.activeSelf && !scene.Step2.activeSelf);
            Assert.False(scene.Prev.gameObject.activeSelf);

            // The 2D trigger starts both timer actions and pauses them on exit; the button trigger
            // starts them again. They report progress, complete their states and show the tick.
            List<float> progress = new List<float>();
            // Only the short timer's percentages are recorded; done gathers both timers'
            // completions in the order they happen, and allDone hears the whole game's completion
            // through ICompletable.
            scene.ShortTimer.OnProgress += p => progress.Add(p.Percentage);
            List<IState> done = new List<IState>();
            scene.ShortTimer.OnCompleted += done.Add;
            scene.LongTimer.OnCompleted += done.Add;
            bool allDone = false;
            ((ICompletable)scene.Game).OnCompleted += () => allDone = true;
            Collider2D hand = new GameObject("Hand").AddComponent<Collider2D>();
            // Entering the sponge's trigger with any collider starts the timers and exiting pauses
            // them; the last percentage after the exit frame must be between 1 and 99 and stay the
            // same over three more frames, so the timer really stopped part-way.
            EngineHost.SendMessage(scene.Sponge, "OnTriggerEnter2D", hand);
            EngineHost.RunFrames(2);
            EngineHost.SendMessage(scene.Sponge, "OnTriggerExit2D", hand);
            EngineHost.RunFrames(1);
            float paused = progress[progress.Count - 1];
            EngineHost.RunFrames(3);
            Assert.InRange(paused, 1f, 99f);
            Assert.Equal(paused, progress[progress.Count - 1]);
            // The brush restarts both timers; 12 frames are enough for both, with the short one
            // completing first and showing the tick, while the game is not yet complete because
            // the hidden steps' objectives are still open.
            scene.Brush.onClick.Invoke();
            EngineHost.RunFrames(12);
            Assert.Equal(new IState[] { scene.ShortTimer, scene.LongTimer }, done);
            Assert.Equal(100f, progress[progress.Count - 1]);
            Assert.True(scene.Tick.activeSelf);
            Assert.False(allDone);

            // The objectives of the steps hidden at start count too.
            scene.Next.onClick.Invoke();
            // Each later step's tool starts that step's two timers, and only after all three steps
            // are done does the game report completion.
            scene.Tool2.onClick.Invoke();
            EngineHost.RunFrames(12);
            scene.Next.onClick.Invoke();
            scene.Tool3.onClick.Invoke();
            EngineHost.RunFrames(12);
            Assert.True(allDone);

            // Gold and XP are read before End so the award is checked as a difference.
            int gold = modules.Currency.Amount;
            int xp = modules.Experience.EXP;
            scene.End.onClick.Invoke();
            EngineHost.RunFrames(2);

            MiniGameData data = Global.ReturnDataWithName(MiniGameName.Braiding);
            // Ending a complete game requests one ad, writes the scene's mane ID 4 to the current
            // horse and saves; two frames later the MiniGameRoot is gone, the stars are full, gold
            // has grown by MaximumGold up to Global.CurrencyMax, and XP has grown by MaximumXP.
            Assert.Equal(1, AdsHandler.Instance.AdsRequested);
            Assert.Equal(4, horse.GetManeID());
            Assert.True(File.Exists(Application.persistentDataPath + "/SaveGame.sav"));
            // The main menu's stars show the score once the mini-game root is gone.
            Assert.Null(UnityEngine.Object.FindObjectOfType<MiniGameRoot>());
            AssertStars(1f, modules.Menu.Stars);
            Assert.Equal(Math.Min(gold + (int)data.MaximumGold, Global.CurrencyMax), modules.Currency.Amount);
            Assert.Equal(xp + (int)data.MaximumXP, modules.Experience.EXP);
        }

        [Fact]
        public void EndingAfterTheFirstOfThreeSteps_ScoresAThird_KeepsTheOldMane()
        {
            Modules modules = Modules.Build();
            Horse horse = CurrentHorse(1);
            MiniGameScene scene = modules.Open("HairSalon", MiniGameName.HairSalon, 4, 0.1f, 0.1f);
            // Only step 1's two 0.1 s timers run, finishing within 10 frames, so ending scores one
            // step of three.
            scene.Brush.onClick.Invoke();
            EngineHost.RunFrames(10);
            int gold = modules.Currency.Amount;

            scene.End.onClick.Invoke();
            EngineHost.RunFrames(1);

            MiniGameData data = Global.ReturnDataWithName(MiniGameName.HairSalon);
            // The mane stays at 1, so a partial game does not apply the scene's mane ID; stars
            // fill to a third and gold grows by a third of MaximumGold, rounded, so 100 would give
            // 33.33 and 33 gold.
            Assert.Equal(1, horse.GetManeID());
            AssertStars(1f / 3, modules.Menu.Stars);
            Assert.Equal(gold + (int)Math.Round(data.MaximumGold / 3), modules.Currency.Amount);
        }

        [Theory]
        [InlineData(0f, 5f, 2.5f, 0.5f, 50f)]
        [InlineData(0f, 1f, 1.1f, 1f, 100f)]
        [InlineData(0f, 1f, -0.1f, 0f, 0f)]
        public void Progress_IsTheClampedShareOfItsRange(float min, float max, float value, float expectedValue, float expectedPercentage)
        {
            // The value is clamped into min..max and then taken as a share of the range: (2.5 - 0)
            // / (5 - 0) = 0.5, or 50 %; 1.1 clamps to 1 for 100 %, and -0.1 clamps to 0 for 0 %.
            Progress progress = new Progress(min, max, value);

            Assert.Equal(expectedValue, progress.ProgressValue, 3);
            Assert.Equal(expectedPercentage, progress.Percentage, 2);
        }

        [Fact]
        public void DragReactions_CloneFollowSnapBackReplaceRemoveSwitchTab()
        {
            EngineHost.Reset();
            // The canvas holds both the slot the item starts in and the container the dragged item
            // moves to.
            GameObject canvas = new GameObject("Canvas");
            GameObject slot = new GameObject("Slot");
            slot.transform.SetParent(canvas.transform);
            GameObject container = new GameObject("Container");
            container.transform.SetParent(canvas.transform);

            // Clone on begin, follow the pointer while dragging, snap back on release.
            GameObject item = Child(slot, "Item");
            item.transform.position = new Vector3(1f, 2f, 0f);
            // The three reactions are added and wired into BaseDrag while the item is still
            // inactive, and a frame runs after activation before any drag event is sent.
            CloneDrag clone = item.AddComponent<CloneDrag>();
            clone._container = container;
            PositionShiftDrag follow = item.AddComponent<PositionShiftDrag>();
            SnapBack snap = item.AddComponent<SnapBack>();
            BaseDrag drag = item.AddComponent<BaseDrag>();
            drag._startDragReaction = clone;
            drag._dragReaction = follow;
            drag._endDragReaction = snap;
            item.SetActive(true);
            EngineHost.RunFrames(1);

            // Beginning a drag moves the item itself into the container and leaves one copy in the
            // slot at the item's old position (1, 2, 0).
            EngineHost.SendEvent(item, "OnBeginDrag", new PointerEventData());
            Assert.Same(container.transform, item.transform.parent);
            Assert.Equal(1, slot.transform.childCount);
            Assert.Equal(new Vector3(1f, 2f, 0f), slot.transform.GetChild(0).position);

            // While dragging, the item follows the mouse position set on EngineHost; ending the
            // drag puts it back at (1, 2, 0).
            EngineHost.SetMousePosition(new Vector3(5f, 6f, 0f));
            EngineHost.SendEvent(item, "OnDrag", new PointerEventData());
            Assert.Equal(new Vector3(5f, 6f, 0f), item.transform.position);

            EngineHost.SendEvent(item, "OnEndDrag", new PointerEventData());
            Assert.Equal(new Vector3(1f, 2f, 0f), item.transform.position);

            // The begin reaction fires once: a second drag leaves no second copy.
            EngineHost.SendEvent(item, "OnBeginDrag", new PointerEventData());
            // The slot still holds one child after a second begin, so only the first drag makes a
            // copy.
            Assert.Equal(1, slot.transform.childCount);

            // Dropping a sprite on the mane shows it and uses up the dragged piece.
            Image mane = new GameObject("Mane").AddComponent<Image>();
            // A 1x1 sprite is enough; only its identity is compared.
            Sprite braid = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), new Vector2(0.5f, 0.5f));
            GameObject piece = Child(canvas, "Piece");
            ReplaceImage replace = piece.AddComponent<ReplaceImage>();
            replace._target = mane;
            replace._sprite = braid;
            piece.AddComponent<BaseDrag>()._endDragReaction = replace;
            piece.SetActive(true);
            EngineHost.SendEvent(piece, "OnEndDrag", new PointerEventData());
            // The frame after the drop lets the deferred destroy detach the piece, once the mane
            // has taken and shown the sprite.
            EngineHost.RunFrames(1);
            Assert.Same(braid, mane.sprite);
            Assert.True(mane.enabled);
            Assert.True(Removed(piece));

            // A piece released outside its collider is removed; one inside stays.
            Collider2D horse = new GameObject("Horse").AddComponent<Collider2D>();
            // Both pieces name the horse collider as their target, but only Inside is told that
            // the horse entered its trigger, so on release Outside is removed and Inside stays.
            GameObject outside = Removable(canvas, "Outside", horse);
            GameObject inside = Removable(canvas, "Inside", horse);
            EngineHost.SendMessage(inside, "OnTriggerEnter2D", horse);
            EngineHost.SendEvent(outside, "OnEndDrag", new PointerEventData());
            EngineHost.SendEvent(inside, "OnEndDrag", new PointerEventData());
            EngineHost.RunFrames(1);
            Assert.True(Removed(outside));
            Assert.False(Removed(inside));

            // Dropping on a closed tab opens it through the tab manager; on an open one closes it.
            TabManager tabs = new GameObject("Tabs").AddComponent<TabManager>();
            SelectableTab tab = new GameObject("Tab").AddComponent<SelectableTab>();
            // Both droppers point at the same tab: the first release finds it closed and opens it,
            // the second finds it open and closes it, and each dropper is removed after its drop.
            GameObject opener = TabDropper(canvas, tabs, tab);
            GameObject closer = TabDropper(canvas, tabs, tab);
            EngineHost.SendEvent(opener, "OnEndDrag", new PointerEventData());
            Assert.True(tab.ActiveState());
            EngineHost.SendEvent(closer, "OnEndDrag", new PointerEventData());
            EngineHost.RunFrames(1);
            Assert.False(tab.ActiveState());
            Assert.True(Removed(opener) && Removed(closer));
        }

        [Fact]
        public void EventActionsTabsAndAnimation_DoWhatTheirCodeSays()
        {
            EngineHost.Reset();
            GameObject brush = new GameObject("Brush");
            brush.tag = "Brush";

            // Two collision actions grouped: each completes when the brush touches it.
            CollisionAction first = new GameObject("First").AddComponent<CollisionAction>();
            first._targetTag = "Brush";
            CollisionAction second = new GameObject("Second").AddComponent<CollisionAction>();
            second._targetTag = "Brush";
            GameObject groupObject = new GameObject("Group");
            groupObject.SetActive(false);
            ActionGroup group = groupObject.AddComponent<ActionGroup>();
            group._actionList = new EventAction[] { first, second };
            groupObject.SetActive(true);

            // The hair moves under the horse when the group completes; the comb is hidden past 50 %.
            GameObject horse = new GameObject("Horse");
            GameObject hair = new GameObject("Hair");
            hair.SetActive(false);
            // The hair's ChangeParentAction and the comb's disabler both take the group as their
            // activation action and are wired while inactive; the disabler's ActiveState is also
            // set to true by hand after it wakes.
            ChangeParentAction changeParent = hair.AddComponent<ChangeParentAction>();
            changeParent._activationAction = group;
            changeParent._targetObject = horse;
            hair.SetActive(true);
            GameObject comb = new GameObject("Comb");
            BaseTarget combTarget = comb.AddComponent<BaseTarget>();
            GameObject disablerObject = new GameObject("Disabler");
            disablerObject.SetActive(false);
            DisableTargetAction disabler = disablerObject.AddComponent<DisableTargetAction>();
            disabler._activationAction = group;
            disabler._target = combTarget;
            disablerObject.SetActive(true);
            disabler.ActiveState = true;

            List<float> reported = new List<float>();
            // After one brush touch the group reports 50 and nothing completes, so the comb stays
            // shown and the hair has no parent; after the second it reports 100 and completes,
            // which completes both listeners, hides the comb and moves the hair under the horse.
            group.ActionEvent += progress => reported.Add(progress.Percentage);
            Collider2D brushCollider = brush.AddComponent<Collider2D>();

            EngineHost.SendMessage(first.gameObject, "OnTriggerEnter2D", brushCollider);
            Assert.Equal(new[] { 50f }, reported);
            Assert.False(group.IsComplete || disabler.IsComplete);
            Assert.True(comb.activeSelf);
            Assert.Null(hair.transform.parent);

            EngineHost.SendMessage(second.gameObject, "OnTriggerEnter2D", brushCollider);
            Assert.Equal(new[] { 50f, 100f }, reported);
            Assert.True(group.IsComplete && disabler.IsComplete && changeParent.IsComplete);
            Assert.False(comb.activeSelf);
            Assert.Same(horse.transform, hair.transform.parent);

            // TabStep wraps with looping and stays at the edge without.
            TabManager manager = new GameObject("Tabs").AddComponent<TabManager>();
            // Three tabs with the cursor at 2: with looping, NextTab wraps to 0 and opens A;
            // without looping, PreviousTab at 0 stays at 0, and after SwitchTab(2) both NextTab
            // and Continue leave the cursor at 2, with C open and A closed.
            Tab[] tabs = { Tab("A"), Tab("B"), Tab("C") };
            TabStep step = new GameObject("Step").AddComponent<TabStep>();
            step._tabManager = manager;
            step._tabList = tabs;
            step._tabPosition = 2;
            step._loop = true;
            step.NextTab();
            Assert.Equal(0, step._tabPosition);
            Assert.True(tabs[0].ActiveState());
            step._loop = false;
            step.PreviousTab();
            Assert.Equal(0, step._tabPosition);
            step.SwitchTab(2);
            step.NextTab();
            step.Continue();
            Assert.Equal(2, step._tabPosition);
            Assert.True(tabs[2].ActiveState());
            Assert.False(tabs[0].ActiveState());

            // A scale animation grows to its target over the time given, and resets to its start.
            GameObject star = new GameObject("Star");
            star.SetActive(false);
            ScaleAnimation grow = star.AddComponent<ScaleAnimation>();
            // The target scale is set before the star wakes; after StartAnimation(0.1f) the scale
            // is part-way at two frames (x from 1.01 to 1.99), exactly 2 after seven, and
            // ResetAnimation puts back the starting scale of 1.
            EngineHost.SetField(grow, "_targetScale", new Vector3(2f, 2f, 2f));
            star.SetActive(true);
            grow.StartAnimation(0.1f);
            EngineHost.RunFrames(2);
            Assert.InRange(star.transform.localScale.x, 1.01f, 1.99f);
            EngineHost.RunFrames(5);
            Assert.Equal(new Vector3(2f, 2f, 2f), star.transform.localScale);
            grow.ResetAnimation();
            Assert.Equal(new Vector3(1f, 1f, 1f), star.transform.localScale);
        }

        [Fact]
        public void ActionsReportWithoutListeners_OnlyWhileActive_AndARestingFingerIsNoSwipe()
        {
            EngineHost.Reset();
            Collider2D brush = new GameObject("Brush").AddComponent<Collider2D>();
            brush.gameObject.tag = "Brush";

            // A group nobody listens to lets the action's later listeners hear it too.
            CollisionAction knot = new GameObject("Knot").AddComponent<CollisionAction>();
            // The tie listens to the knot, not to the group, and is added to the bow after the
            // group; the knot's completion must still move the bow under the horse.
            knot._targetTag = "Brush";
            GameObject horse = new GameObject("Horse");
            GameObject bow = new GameObject("Bow");
            bow.SetActive(false);
            bow.AddComponent<ActionGroup>()._actionList = new EventAction[] { knot };
            ChangeParentAction tie = bow.AddComponent<ChangeParentAction>();
            tie._activationAction = knot;
            tie._targetObject = horse;
            bow.SetActive(true);
            EngineHost.SendMessage(knot.gameObject, "OnTriggerEnter2D", brush);
            Assert.Same(horse.transform, bow.transform.parent);

            // An inactive swipe action ignores a swipe up; an active one completes.
            SwipeAction swipe = Inactive("Swipe").AddComponent<SwipeAction>();
            // The swipe wants straight up with an error buffer of 10, and the touch is read at (0,
            // 5); while ActiveState is false a frame leaves it incomplete, and once set true the
            // same touch completes it on the next frame.
            EngineHost.SetField(swipe, "_desiredSwipe", new Vector2(0f, 1f));
            EngineHost.SetField(swipe, "_errorBuffer", 10f);
            swipe.gameObject.SetActive(true);
            swipe.ActiveState = false;
            EngineHost.SetTouch(new Vector2(0f, 5f));
            EngineHost.RunFrames(1);
            Assert.False(swipe.IsComplete);
            swipe.ActiveState = true;
            EngineHost.RunFrames(1);
            Assert.True(swipe.IsComplete);

            // A finger resting on the screen does not pass a swipe up on; moving it up does.
            GameObject comb = Inactive("Comb");
            comb.AddComponent<Animator>();
            SwipeProgression progression = comb.AddComponent<SwipeProgression>();
            // The knot is switched off so the progression's effect is seen as its ActiveState
            // turning on; every private field, including the animator and image, is set before the
            // comb wakes, with the knot as _nextObject.
            knot.ActiveState = false;
            EngineHost.SetField(progression, "_nextObject", knot);
            EngineHost.SetField(progression, "_desiredDirection", new Vector2(0f, 1f));
            EngineHost.SetField(progression, "_errorBuffer", 10f);
            EngineHost.SetField(progression, "_animator", comb.GetComponent<Animator>());
            EngineHost.SetField(progression, "_friction", 1f);
            EngineHost.SetField(progression, "_startEnabled", true);
            EngineHost.SetField(progression, "image", comb.AddComponent<Image>());
            comb.SetActive(true);
            EngineHost.SetTouch(Vector2.zero);
            EngineHost.RunFrames(2);
            Assert.False(knot.ActiveState);
            EngineHost.SetTouch(new Vector2(0f, 5f));
            EngineHost.RunFrames(1);
            Assert.True(knot.ActiveState);
        }

        [Fact]
        public void ParticlesImagesAndDecorations_TakeTheirSettings()
        {
            EngineHost.Reset();

            // A duration override sets each system's duration before it plays.
            GameObject sparkles = Inactive("Sparkles");
            // Default Randomize values fill the random duration and start delay; after one frame
            // the system's main duration must equal the 2 s override, and it must be playing.
            ParticleData particle = new ParticleData();
            EngineHost.SetField(particle, "_particleSystem", sparkles.AddComponent<ParticleSystem>());
            ParticleCollection collection = sparkles.AddComponent<ParticleCollection>();
            EngineHost.SetField(collection, "_particles", new[] { particle });
            EngineHost.SetField(collection, "_overrideDuration", 2f);
            EngineHost.SetField(collection, "_randomDuration", new Randomize());
            EngineHost.SetField(collection, "_randomStartDelay", new Randomize());
            sparkles.SetActive(true);
            EngineHost.RunFrames(1);
            Assert.Equal(2f, sparkles.GetComponent<ParticleSystem>().main.duration);
            Assert.True(sparkles.GetComponent<ParticleSystem>().isPlaying);

            // A loaded picture keeps one Image however often it is shown.
            GameObject picture = Inactive("Picture");
            picture.AddComponent<LoadTexture>()._textureLocation = "Pictures/Heart";
            // Enabling, disabling and enabling again runs the enable path twice; a single Image
            // afterwards shows the loader does not add another one.
            picture.SetActive(true);
            picture.SetActive(false);
            picture.SetActive(true);
            Assert.Single(picture.GetComponents<Image>());

            // Saving the container stores each decoration with its place on the current horse.
            Horse horse = CurrentHorse(1);
            GameObject mane = new GameObject("Mane");
            mane.AddComponent<DecorationContainerView>();
            GameObject star = Child(mane, "Star");
            star.transform.position = new Vector3(3f, 4f, 0f);
            Bow bow = star.AddComponent<Bow>();
            star.SetActive(true);
            EngineHost.SendMessage(mane, "SaveContainer");
            Assert.Equal(new IDecoration[] { bow }, horse.GetItems());
            Assert.Equal(new Vector3(3f, 4f, 0f), bow.Position);
        }

        /// <summary>
        /// A decoration placed on the mane, as a scene's decoration would carry one.
        /// </summary>
        private class Bow : MonoBehaviour, IDecoration
        {
            public Vector3 Position;

            /// <summary>
            /// Keeps the position given so the test can compare it.
            /// </summary>
            public void SetPosition(Vector3 location)
            {
                Position = location;
            }
        }

        private static GameObject Inactive(string name)
        {
            // Returned inactive so components added to it wake only when the test activates it,
            // after their fields are set.
            GameObject go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        /// <summary>
        /// The game as far as a mini-game starts: the Main scene boots and loads the modules (the
        /// PersistantData scene with gold and XP, the Ads scene with its ad player), then Start
        /// loads the MainMenu scene.
        /// </summary>
        private class Modules
        {
            public MainMenuScene Menu;
            public ICurrency Currency;
            public IExperience Experience;

            public static Modules Build()
            {
                // The ad handler is reset, so AdsRequested counts only this game's requests, and
                // the save file is deleted before the boot.
                EngineHost.Reset();
                AdsHandler.Reset();
                Persistance.DeleteSave();
                MainMenuScene menu = MainMenuTests.BootToMainMenu();

                Modules modules = new Modules();
                modules.Menu = menu;
                // Gold and XP are taken from the menu root's injection context after the boot has
                // loaded the module scenes.
                modules.Currency = menu.Root.context.injectionBinder.GetInstance<ICurrency>();
                modules.Experience = menu.Root.context.injectionBinder.GetInstance<IExperience>();
                return modules;
            }

            /// <summary>
            /// Clicks the mini-game's button in the main menu, which loads its scene, built here as
            /// the scene file would be.
            /// </summary>
            public MiniGameScene Open(string sceneName, MiniGameName name, int maneID, float shortTime, float longTime)
            {
                MiniGameScene scene = null;
                // RegisterScene sets what the engine runs when the named scene is loaded; the menu
                // button named after the scene plus Button triggers that load, and one frame later
                // the built scene is returned, or null if no load happened in that frame.
                EngineHost.RegisterScene(sceneName, () => scene = MiniGameScene.Build(sceneName, name, maneID, shortTime, longTime));
                MainMenuTests.Find(Menu.Options.transform, sceneName + "Button").GetComponent<Button>().onClick.Invoke();
                EngineHost.RunFrames(1);
                return scene;
            }
        }

        /// <summary>
        /// Each star image is as full as the completed share gives, out of the settings' stars.
        /// </summary>
        private static void AssertStars(float share, Image[] stars)
        {
            for (int i = 0; i < stars.Length; i++)
            {
                // Star i is filled to share * MaxStars - i, clamped to 0..1; with 3 stars and a
                // share of 1/3, star 0 gets 1, star 1 gets 0 and star 2 gets -1, clamped to 0.
                Assert.Equal(Math.Clamp(share * Global.MaxStars - i, 0f, 1f), stars[i].fillAmount, 3);
            }
        }

        private static Horse CurrentHorse(int maneID)
        {
            Horse horse = new Horse();
            horse.SetName("Star");
            horse.SetManeID(maneID);
            // A new horse with the given mane ID becomes current; the play tests read its mane
            // afterwards to see whether ending the game changed it.
            Persistance.SetCurrentHorse(horse);
            return horse;
        }

        /// <summary>
        /// A destroyed object leaves the hierarchy it was in.
        /// </summary>
        private static bool Removed(GameObject go)
        {
            // A null parent stands for removal only for objects that started with a parent, as
            // every piece made by Child does.
            return go.transform.parent == null;
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            go.transform.SetParent(parent.transform);
            return go;
        }

        private static GameObject Removable(GameObject parent, string name, Collider2D target)
        {
            GameObject go = Child(parent, name);
            // The piece gets its own collider for trigger messages and a CollisionRemoveDrag,
            // aimed at the given collider, as its end-of-drag reaction, and is activated only
            // after the wiring.
            go.AddComponent<Collider2D>();
            CollisionRemoveDrag remove = go.AddComponent<CollisionRemoveDrag>();
            remove._colliderTarget = target;
            go.AddComponent<BaseDrag>()._endDragReaction = remove;
            go.SetActive(true);
            return go;
        }

        private static GameObject TabDropper(GameObject parent, TabManager tabs, Tab tab)
        {
            GameObject go = Child(parent, "TabDropper");
            // The dropper is made a child so Removed can detect its destruction; its end-of-drag
            // reaction switches the given tab through the tab manager.
            SwitchTabDrag switchTab = go.AddComponent<SwitchTabDrag>();
            switchTab._tabManager = tabs;
            switchTab._tabSelect = tab;
            go.AddComponent<BaseDrag>()._endDragReaction = switchTab;
            go.SetActive(true);
            return go;
        }

        private static Tab Tab(string name)
        {
            // SelectableTab is the concrete tab used both with the tab manager and with TabStep.
            return new GameObject(name).AddComponent<SelectableTab>();
        }
    }
}
