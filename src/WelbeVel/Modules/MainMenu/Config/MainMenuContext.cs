/*
 * Wires the main menu scene: a factory and a rename signal local to this context, one command per
 * mini-game start signal, and a mediator for each menu view. After mapBindings, the inherited
 * Launch dispatches StartSignal, which here runs StartMainMenuCommand. A click on a mini-game
 * button goes from StartMiniGameButtonMediator through one Start…MiniGameSignal to the command
 * that loads that mini-game's scene.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using WelbeVel.Data.Entities;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.MainMenu.Controllers;
using WelbeVel.Modules.MainMenu.Views;
using WelbeVel.Modules.MiniGames.Views;
using WelbeVel.Modules.Analysis.Views;

namespace WelbeVel.Modules.MainMenu.Config
{
    public class MainMenuContext : SignalContext
    {
        public MainMenuContext(MonoBehaviour view) : base(view)
        {
        }

        public MainMenuContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void mapBindings()
        {
            // Signals shared with other modules (CreateNewStableSignal, ReceivedResultSignal,
            // SubmitResultSignal, ReloadGirlSignal, ReloadMainMenuSignal, BuyMinigameSignal,
            // PassMiniGameNameSignal) come from the main context's cross-context bindings.
            injectionBinder.Bind<IColorIDFactory>().To<ColorIDFactory>().ToSingleton();
            // A horse renamed through its stable's name field.
            injectionBinder.Bind<OverHorseNameSignal>().ToSingleton();

            commandBinder.Bind<StartSignal>().To<StartMainMenuCommand>();
            // ReceivedResultSignal is cross-context, so a result dispatched from a mini-game's
            // context runs ReceiveResultCommand in this context.
            commandBinder.Bind<ReceivedResultSignal>().To<ReceiveResultCommand>();
            // Each of these seven signals is bound only to its command here;
            // StartMiniGameButtonMediator gets them injected and dispatches the one matching the
            // clicked button's MiniGameType.
            commandBinder.Bind<StartBraidingMiniGameSignal>().To<StartBraidingMiniGameCommand>();
            commandBinder.Bind<StartDressupMiniGameSignal>().To<StartDressupMiniGameCommand>();
            commandBinder.Bind<StartHairSalonMiniGameSignal>().To<StartHairSalonMiniGameCommand>();
            commandBinder.Bind<StartMakeupMiniGameSignal>().To<StartMakeupMiniGameCommand>();
            commandBinder.Bind<StartManicureMiniGameSignal>().To<StartManicureMiniGameCommand>();
            commandBinder.Bind<StartPedicureMiniGameSignal>().To<StartPedicureMiniGameCommand>();
            commandBinder.Bind<StartSpaMiniGameSignal>().To<StartSpaMiniGameCommand>();

            // Each mediationBinder line pairs a view class with its mediator; a view of that class
            // created under MainMenuRoot gets that mediator attached.
            mediationBinder.Bind<StableControlView>().To<StableControlMediator>();
            mediationBinder.Bind<StableDoorsView>().To<StableDoorsMediator>();
            mediationBinder.Bind<TailHorseView>().To<TailHorseMediator>();
            mediationBinder.Bind<RandomHorseView>().To<RandomHorseMediator>();
            mediationBinder.Bind<PurchaseButtonView>().To<PurchaseButtonMediator>();
            mediationBinder.Bind<MiniGamePurchaseView>().To<MiniGamePurchaseMediator>();
            mediationBinder.Bind<ReloadMainView>().To<ReloadMainMediator>();
            mediationBinder.Bind<StartMiniGameButtonView>().To<StartMiniGameButtonMediator>();
            mediationBinder.Bind<BaseMiniGameResultView>().To<BaseMiniGameResultMediator>();
            mediationBinder.Bind<SendAnalyticsEventView>().To<SendAnalyticsEventMediator>();
        }
    }
}
