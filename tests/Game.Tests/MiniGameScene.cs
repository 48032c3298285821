/*
 * Builds a mini-game scene in code for the tests, wiring its views as a scene file would. Each
 * component goes on an inactive object, its serialized fields are set by plain assignment or
 * EngineHost.SetField, and only then is the object activated, so the component wakes with its
 * fields in place. Build fills the public fields with the objects the tests click, message and
 * inspect. MiniGameTests registers Build with EngineHost so that it runs when the engine loads the
 * scene by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common;
using Assets.PrinsesCastleStory.Scripts.Modules.Objectives;
using Assets.PrinsesCastleStory.Scripts.Modules.Objectives.Views;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.Common.Views;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.MiniGames.Models;
using WelbeVel.Modules.MiniGames.Views;

namespace Game.Tests
{
    /// <summary>
    /// A mini-game scene built in code, as the engine would load it: the root with its context, the
    /// mini-game view with three steps, prev/next/reset/end buttons, a button trigger and a 2D
    /// trigger with two timer actions (the states) and a completion tick on the first step, and a
    /// button trigger with two timer actions on each later step, hidden until switched to.
    /// </summary>
    public class MiniGameScene
    {
        /// <summary>
        /// Public fields let tests reach each built object directly instead of searching the
        /// hierarchy.
        /// </summary>
        public GameObject Root;
        public BaseMiniGameView Game;
        public GameObject Step1;
        public GameObject Step2;
        public GameObject Step3;
        public Image Icon1;
        public Button Tool2;
        public Button Tool3;
        public Button Prev;
        public Button Next;
        public Button Reset;
        public Button End;
        public Button Brush;
        public GameObject Sponge;
        public GameObject Tick;
        public TimerActionView ShortTimer;
        public TimerActionView LongTimer;

        public static MiniGameScene Build(string sceneName, MiniGameName name, int maneID, float shortTime, float longTime)
        {
            MiniGameScene scene = new MiniGameScene();
            scene.Root = new GameObject(sceneName);
            // The root is active from creation, so each child that Add activates wakes at once, in
            // the order the children are added.
            scene.Root.AddComponent<MiniGameRoot>();

            // _miniGameName is set by reflection and _maneID directly, both before the view wakes;
            // List is filled later, once the steps exist, after the view is already active.
            scene.Game = Add<BaseMiniGameView>(scene.Root, "Game", null, view =>
            {
                EngineHost.SetField(view, "_miniGameName", name);
                view._maneID = maneID;
            });

            scene.Icon1 = Add<Image>(scene.Game.gameObject, "Icon1", null, null);
            // Step1 is created active and stays shown, unlike the later steps, which start hidden.
            scene.Step1 = new GameObject("Step1");
            scene.Step1.transform.SetParent(scene.Game.transform);
            // Both later steps time their two actions with shortTime; longTime is used only by the
            // first step's long timer.
            scene.Step2 = LaterStep(scene.Game, "Step2", shortTime, out scene.Tool2);
            scene.Step3 = LaterStep(scene.Game, "Step3", shortTime, out scene.Tool3);
            // One model per step, in step order, each pairing a state icon with the object under
            // which that step's objectives live.
            scene.Game.List = new[]
            {
                Model(scene.Icon1, scene.Step1),
                Model(Add<Image>(scene.Game.gameObject, "Icon2", null, null), scene.Step2),
                Model(Add<Image>(scene.Game.gameObject, "Icon3", null, null), scene.Step3),
            };

            scene.Brush = Add<Button>(scene.Step1, "Brush", null, null);
            Add<TriggerButtonView>(scene.Step1, "BrushTrigger", null, view => view.helpers = new[] { scene.Brush });
            // The collider is added in the before callback, so it is on the object before
            // BaseTriggerHelper is added and the object wakes.
            BaseTriggerHelper sponge = Add<BaseTriggerHelper>(scene.Step1, "Sponge", go => go.AddComponent<Collider2D>(), null);
            scene.Sponge = sponge.gameObject;
            Add<Trigger2DView>(scene.Step1, "SpongeTrigger", null, view => view.Helper = sponge);
            scene.ShortTimer = Add<TimerActionView>(scene.Step1, "ShortTimer", null, view => view.Timer = shortTime);
            scene.LongTimer = Add<TimerActionView>(scene.Step1, "LongTimer", null, view => view.Timer = longTime);

            // A tick shown when the short timer's state is done.
            scene.Tick = new GameObject("Tick");
            // The tick starts hidden; the ActivateOnObjectiveComplete below watches the short
            // timer and is given the tick as the object to activate.
            scene.Tick.SetActive(false);
            scene.Tick.transform.SetParent(scene.Step1.transform);
            Add<ActivateOnObjectiveComplete>(scene.Step1, "ShowTick", null, tick =>
            {
                EngineHost.SetField(tick, "_objective", scene.ShortTimer);
                tick._activateObject = scene.Tick;
            });

            // Prev and Next share one view type and differ only in button type and a _step of -1
            // or +1.
            scene.Prev = AddButton<SwitchStateButtonView>(scene.Root, "Prev", ButtonTypes.SwitchStatePrev, view => EngineHost.SetField(view, "_step", -1));
            scene.Next = AddButton<SwitchStateButtonView>(scene.Root, "Next", ButtonTypes.SwitchStateNext, view => EngineHost.SetField(view, "_step", 1));
            // Reset and End take ButtonTypes.None, so their behaviour comes from their view types.
            scene.Reset = AddButton<ResetMiniGameButtonView>(scene.Root, "Reset", ButtonTypes.None, null);
            scene.End = AddButton<EndMiniGameButtonView>(scene.Root, "End", ButtonTypes.None, null);

            return scene;
        }

        /// <summary>
        /// A step hidden in the scene until switched to: a tool button whose trigger starts the
        /// step's two timer actions.
        /// </summary>
        private static GameObject LaterStep(BaseMiniGameView game, string name, float time, out Button tool)
        {
            GameObject step = new GameObject(name);
            // Hiding the step before its children are added keeps their components from waking,
            // though each Add activates its own object, until the step is switched to.
            step.SetActive(false);
            step.transform.SetParent(game.transform);
            Button button = Add<Button>(step, name + "Tool", null, null);
            Add<TriggerButtonView>(step, name + "Trigger", null, view => view.helpers = new[] { button });
            Add<TimerActionView>(step, name + "Timer1", null, view => view.Timer = time);
            Add<TimerActionView>(step, name + "Timer2", null, view => view.Timer = time);
            // The out parameter hands back the tool button so a test can click it after switching
            // to the step.
            tool = button;
            return step;
        }

        private static MiniGameModel Model(Image icon, GameObject objectiveParent)
        {
            MiniGameModel model = new MiniGameModel();
            // StateIcon and ObjectiveParent are set through EngineHost.SetField rather than by
            // assignment.
            EngineHost.SetField(model, "StateIcon", icon);
            EngineHost.SetField(model, "ObjectiveParent", objectiveParent);
            return model;
        }

        private static Button AddButton<TView>(GameObject parent, string name, ButtonTypes type, Action<TView> setup) where TView : ButtonView
        {
            // Captured by both lambdas: Add calls the before callback, which creates the Button,
            // ahead of the setup callback, which stores it in the view, so the view never sees
            // null here. The Button is returned rather than the view, since tests only click it.
            Button button = null;
            Add<TView>(parent, name, go => button = go.AddComponent<Button>(), view =>
            {
                EngineHost.SetField(view, "_buttonType", type);
                EngineHost.SetField(view, "_button", button);
                if (setup != null)
                {
                    setup(view);
                }
            });
            return button;
        }

        /// <summary>
        /// Adds a child object with the component, its serialized fields set before it wakes, as a
        /// scene file would.
        /// </summary>
        private static T Add<T>(GameObject parent, string name, Action<GameObject> before, Action<T> setup) where T : Component
        {
            GameObject go = new GameObject(name);
            // Deactivating first holds off Awake and OnEnable until the before and setup callbacks
            // have run; a null callback is skipped, and the final SetActive wakes the component
            // only when the parent is active too.
            go.SetActive(false);
            go.transform.SetParent(parent.transform);
            if (before != null)
            {
                before(go);
            }
            T component = go.AddComponent<T>();
            if (setup != null)
            {
                setup(component);
            }
            go.SetActive(true);
            return component;
        }
    }
}
