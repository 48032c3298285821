using strange.extensions.context.impl;
using UnityEngine;

namespace WelbeVel.Modules.Notifications.Config
{
    public class NotificationsRoot : ContextView
    {
        public NotificationsRoot()
        {
        }

        private void Awake()
        {
            // Built in Awake, so the notification views below this root find their context.
            context = new NotificationsContext(this);
        }
    }
}
