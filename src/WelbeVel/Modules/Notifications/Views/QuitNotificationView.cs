/*
 * A quit dialog whose confirm and cancel buttons raise OnConfirm and OnCancel; the mediator
 * decides what they do and calls Show and Hide, which only toggle the panel's active state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Core.Views;

namespace WelbeVel.Modules.Notifications.Views
{
    /// <summary>
    /// The quit confirmation: a panel with a confirm and a cancel button, hidden until shown.
    /// </summary>
    public class QuitNotificationView : BaseView
    {
        public event Action OnConfirm;
        public event Action OnCancel;

        [SerializeField]
        [Header("Notification Panel")]
        private GameObject _panel;

        [SerializeField]
        [Header("Confirm Button")]
        private Button _confirmButton;

        [SerializeField]
        [Header("Cancel Button")]
        private Button _cancelButton;

        public QuitNotificationView() : base() { }

        internal override void Init()
        {
            base.Init();

            _confirmButton.onClick.AddListener(onConfirm);
            _cancelButton.onClick.AddListener(onCancel);
            // Hidden at Init, so the dialog stays off until a QuitGame request arrives.
            Hide();
        }

        internal override void CleanUp()
        {
            base.CleanUp();

            // Removes the same method groups added in Init, so the buttons stop raising events
            // once cleaned up.
            _confirmButton.onClick.RemoveListener(onConfirm);
            _cancelButton.onClick.RemoveListener(onCancel);
        }

        internal void Show()
        {
            _panel.SetActive(true);
        }

        /// <summary>
        /// Also called by the mediator on cancel.
        /// </summary>
        internal void Hide()
        {
            _panel.SetActive(false);
        }

        private void onConfirm()
        {
            // With no subscriber, the click does nothing.
            if (OnConfirm != null)
            {
                OnConfirm();
            }
        }

        private void onCancel()
        {
            if (OnCancel != null)
            {
                OnCancel();
            }
        }
    }
}
