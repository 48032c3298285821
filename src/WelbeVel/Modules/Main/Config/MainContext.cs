/*
 * Sets up the first strange context, the one in the Main scene. mapBindings binds shared signals
 * as cross-context singletons, so contexts built later inject these same instances. IAPContext,
 * for example, uses ShowIAPStoreSignal and HideIAPStoreSignal from here. After mapBindings,
 * SignalContext.Launch dispatches StartSignal, which runs StartMainCommand. The load commands add
 * each module's scene additively, and that scene's root, such as IAPRoot, then builds its own
 * context.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using WelbeVel.Modules.Ads.Config;
using WelbeVel.Modules.Ads.Controllers;
using WelbeVel.Modules.Analysis.Config;
using WelbeVel.Modules.Analysis.Controllers;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.Database.Config;
using WelbeVel.Modules.Database.Controllers;
using WelbeVel.Modules.IAP.Config;
using WelbeVel.Modules.IAP.Controllers;
using WelbeVel.Modules.Main.Controller;
using WelbeVel.Modules.Main.Controllers;
using WelbeVel.Modules.Main.Views;
using WelbeVel.Modules.MainMenu.Config;
using WelbeVel.Modules.MainMenu.Controllers;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Notifications.Config;
using WelbeVel.Modules.Notifications.Controllers;
using WelbeVel.Modules.PersistantData.Config;
using WelbeVel.Modules.PersistantData.Controllers;
using WelbeVel.Modules.Settings.Config;
using WelbeVel.Modules.Settings.Controllers;
using WelbeVel.Modules.Analysis.Views;

namespace WelbeVel.Modules.Main.Config
{
    /// <summary>
    /// The first context. It binds the signals more than one module uses cross-context, the
    /// start-up commands that load the modules and the main menu, and the Main scene's views.
    /// </summary>
    public class MainContext : SignalContext
    {
        /// <summary>
        /// Passes the root object to SignalContext, which starts the context with the library's
        /// default startup flags.
        /// </summary>
        public MainContext(MonoBehaviour view) : base(view)
        {
        }

        /// <summary>
        /// Lets the root object choose the startup flags, such as launching manually instead of
        /// automatically.
        /// </summary>
        public MainContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        /// <summary>
        /// Runs during context startup and before Launch, so every binding here exists when
        /// StartSignal is dispatched.
        /// </summary>
        protected override void mapBindings()
        {
            // Shared signals are bound first, so commands any context binds to them later use
            // these instances. ShowAdsSignal stays with the ads context.
            injectionBinder.Bind<CreateNewStableSignal>().ToSingleton().CrossContext();
            // ToSingleton gives every injection in this context one instance. CrossContext shares
            // that instance with other contexts. Without it, a module context would get its own
            // copy, and its dispatches would not reach listeners elsewhere.
            injectionBinder.Bind<SubmitResultSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<ReceivedResultSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<DisableButtonSignal>().ToSingleton().CrossContext();
            // SendAnalyticsEventMediator dispatches this signal and AnalyticsMediator hears it,
            // even when the two sit in different contexts.
            injectionBinder.Bind<SendEventAnalyticsSignal>().ToSingleton().CrossContext();
            // IAPContext does not bind these two store signals itself, so it relies on the
            // instances bound here.
            injectionBinder.Bind<ShowIAPStoreSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<HideIAPStoreSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<BuyMinigameSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<ReloadGirlSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<ReloadMainMenuSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<RemoveRootSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<ShowNotificationSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<EnableNotificationsSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<PassMiniGameNameSignal>().ToSingleton().CrossContext();

            // SignalContext.Launch dispatches StartSignal once, so StartMainCommand runs a single
            // time per launch.
            commandBinder.Bind<StartSignal>().To<StartMainCommand>();
            // LoadModulesCommand dispatches the load signal of each enabled module, for example
            // LoadAdsSignal.
            commandBinder.Bind<LoadModulesSignal>().To<LoadModulesCommand>();
            commandBinder.Bind<StartGameSignal>().To<StartGameCommand>();
            commandBinder.Bind<LoadMainMenuSignal>().To<LoadMainMenuCommand>();

            // One load signal per module; each command loads that module's scene additively.
            commandBinder.Bind<LoadSettingsSignal>().To<LoadSettingsCommand>();
            commandBinder.Bind<LoadPersistantDataSignal>().To<LoadPersistantDataCommand>();
            // LoadAdsCommand loads the "Ads" scene additively, so that scene must be in the build
            // settings.
            commandBinder.Bind<LoadAdsSignal>().To<LoadAdsCommand>();
            commandBinder.Bind<LoadAnalyticsSignal>().To<LoadAnalyticsCommand>();
            commandBinder.Bind<LoadIAPSignal>().To<LoadIAPCommand>();
            commandBinder.Bind<LoadDatabaseSignal>().To<LoadDatabaseCommand>();
            commandBinder.Bind<LoadNotificationSignal>().To<LoadNotificationCommand>();

            // The mediator is created when the view registers with this context.
            mediationBinder.Bind<LoadDatabaseView>().To<LoadDatabaseMediator>();
            mediationBinder.Bind<StartGameButtonView>().To<StartGameButtonMediator>();
            mediationBinder.Bind<CloseContextButtonView>().To<CloseContextButtonMediator>();
            mediationBinder.Bind<QuitGameView>().To<QuitGameMediator>();
            // Analytics events can be sent from any scene; each context mediates its own senders.
            mediationBinder.Bind<SendAnalyticsEventView>().To<SendAnalyticsEventMediator>();
        }
    }
}
