/*
 * Turns the view's quit key presses into one quit-game notification request. After it dispatches
 * ShowNotificationSignal with QuitGame, it ignores further presses until EnableNotificationsSignal
 * re-arms it. PreRegister stores the view and arms the flag before OnRegister attaches the
 * handlers, which OnRemove detaches.
 */
using UnityEngine;
using WelbeVel.Modules.Notifications.Config;

namespace WelbeVel.Modules.Main.Views
{ 
    public class QuitGameMediator : strange.extensions.mediation.impl.Mediator
    {
        private QuitGameView _view;
        /// <summary>
        /// True while a key press may show the quit notification; starts true and is set back to
        /// true by EnableNotificationsSignal.
        /// </summary>
        private bool _isEnabled;

        [Inject] public ShowNotificationSignal _showNotificationSignal { get; set; }
        [Inject] public EnableNotificationsSignal _enableNotificationsSignal { get; set; }

        public QuitGameMediator() : base() { }

        public override void PreRegister()
        {
            SetView(GetComponent<QuitGameView>());
            _isEnabled = true;
        }

        public override void OnRegister()
        {
            _enableNotificationsSignal.AddListener(onEnableNotification);
            _view.OnQuitGame += onQuitGame; ;
        }

        public override void OnRemove()
        {
            _enableNotificationsSignal.RemoveListener(onEnableNotification);
            _view.OnQuitGame -= onQuitGame;
        }

        private void SetView(QuitGameView view)
        {
            _view = view;
        }

        private void onQuitGame()
        {
            if(_isEnabled)
            {
                _showNotificationSignal.Dispatch(NotificationType.QuitGame);
                // Cleared after the dispatch so that repeated presses while the notification is
                // pending request nothing more.
                _isEnabled = false;
                Debug.Log("Quit game enabled: " + _isEnabled + "  View=" + _view);
            }
        }

        private void onEnableNotification()
        {
            _isEnabled = true;
            Debug.Log("Quit game enabled: " + _isEnabled);
        }
    }
}
