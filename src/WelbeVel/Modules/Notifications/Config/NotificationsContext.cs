using strange.extensions.context.api;
using UnityEngine;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.Notifications.Views;

namespace WelbeVel.Modules.Notifications.Config
{
    public class NotificationsContext : SignalContext
    {
        public NotificationsContext(MonoBehaviour view) : base(view)
        {
        }

        public NotificationsContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void mapBindings()
        {
            // ShowNotificationSignal and EnableNotificationsSignal come from the main context's
            // cross-context bindings, so the quit view in the Main scene reaches this module.
            mediationBinder.Bind<QuitNotificationView>().To<QuitNotificationMediator>();
        }
    }
}
