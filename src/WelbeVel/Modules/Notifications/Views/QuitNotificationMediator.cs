/*
 * Listens on the app-wide ShowNotificationSignal and turns the view's confirm and cancel events
 * into Application.Quit, or into a hide followed by EnableNotificationsSignal.
 */
using UnityEngine;
using WelbeVel.Modules.Core.Views;
using WelbeVel.Modules.Notifications.Config;

namespace WelbeVel.Modules.Notifications.Views
{
    /// <summary>
    /// Shows the quit confirmation when asked; confirm quits the game, cancel hides it and
    /// enables notifications again.
    /// </summary>
    public class QuitNotificationMediator : BaseMediator
    {
        [Inject] public QuitNotificationView _view { get; set; }
        [Inject] public ShowNotificationSignal _showNotificationSignal { get; set; }
        [Inject] public EnableNotificationsSignal _enableNotificationsSignal { get; set; }

        public QuitNotificationMediator() : base() { }

        protected override void Register()
        {
            base.Register();

            _showNotificationSignal.AddListener(onShowNotification);
            _view.OnConfirm += onConfirm;
            _view.OnCancel += onCancel;
        }

        protected override void Remove()
        {
            base.Remove();

            // The signal is shared across contexts and outlives this mediator, so its listener
            // must be removed here or later requests would reach a destroyed view.
            _showNotificationSignal.RemoveListener(onShowNotification);
            _view.OnConfirm -= onConfirm;
            _view.OnCancel -= onCancel;
        }

        private void onShowNotification(NotificationType notificationType)
        {
            // Other notification types are ignored here.
            if (notificationType == NotificationType.QuitGame)
            {
                _view.Show();
            }
        }

        private void onConfirm()
        {
            // Application.Quit is ignored in the Unity editor, so confirming there leaves the
            // dialog open.
            Application.Quit();
        }

        private void onCancel()
        {
            _view.Hide();
            _enableNotificationsSignal.Dispatch();
        }
    }
}
