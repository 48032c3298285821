using strange.extensions.context.api;
using UnityEngine;
using Assets.PrinsesCastleStory.Scripts.Modules.Objectives.Views;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.Main.Config;
using WelbeVel.Modules.Main.Controller;
using WelbeVel.Modules.Main.Views;
using WelbeVel.Modules.MiniGames.Views;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.Analysis.Views;

namespace WelbeVel.Modules.MiniGames.Config {
    /// <summary>
    /// Binds a mini-game's views to their mediators and the signals that stay inside the
    /// mini-game. DisableButton and SubmitResult signals come from the main context's
    /// cross-context bindings, ShowAdsSignal from the ads context's. The result view is mediated
    /// by the main menu context, so it is still shown once this mini-game's root is removed.
    /// </summary>
    public class MiniGameContext : SignalContext {

        public MiniGameContext(MonoBehaviour view) : base(view) {
        }

        public MiniGameContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags) {
        }

        protected override void mapBindings() {
            injectionBinder.Bind<SwitchStateSignal>().ToSingleton();
            injectionBinder.Bind<ResetStateSignal>().ToSingleton();
            injectionBinder.Bind<ResetMiniGameSignal>().ToSingleton();
            // The mediators use the global EndMiniGameSignal, not the copy in this namespace.
            injectionBinder.Bind<global::EndMiniGameSignal>().ToSingleton();
            injectionBinder.Bind<TriggerSignal>().ToSingleton();

            // A local RemoveRootSignal, so its command removes this mini-game's root only.
            injectionBinder.Bind<RemoveRootSignal>().ToSingleton();
            commandBinder.Bind<RemoveRootSignal>().To<RemoveRootCommand>();

            mediationBinder.Bind<BaseMiniGameView>().To<BaseMiniGameMediator>();
            mediationBinder.Bind<SwitchStateButtonView>().To<SwitchStateButtonMediator>();
            mediationBinder.Bind<ResetMiniGameButtonView>().To<ResetMiniGameButtonMediator>();
            mediationBinder.Bind<EndMiniGameButtonView>().To<EndMiniGameButtonMediator>();
            mediationBinder.Bind<CloseContextButtonView>().To<CloseContextButtonMediator>();

            mediationBinder.Bind<TriggerButtonView>().To<TriggerButtonMediator>();
            mediationBinder.Bind<Trigger2DView>().To<Trigger2DMediator>();
            mediationBinder.Bind<TimerActionView>().To<TimerActionMediator>();
            mediationBinder.Bind<SendAnalyticsEventView>().To<SendAnalyticsEventMediator>();
        }
    }
}
