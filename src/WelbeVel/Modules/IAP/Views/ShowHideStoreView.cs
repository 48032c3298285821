/*
 * Button view that reports its configured show or hide action through OnClick and then sets the
 * banner ad to match.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using WelbeVel.Modules.Core.Views;

namespace WelbeVel.Modules.IAP.Views
{ 
    public class ShowHideStoreView : BaseView
    {
        public event Action<ActionType> OnClick;

        [SerializeField]
        [Header("Action")]
        private ActionType _action;

        [SerializeField]
        [Header("Button")]
        private Button _button;

        public ShowHideStoreView() : base() { }

        internal override void Init()
        {
            base.Init();
            _button.onClick.AddListener(Click);
        }

        internal override void CleanUp()
        {
            base.CleanUp();
            _button.onClick.RemoveListener(Click);
        }

        private void Click()
        {
            Action<ActionType> handlerClick = OnClick;

            if (handlerClick != null)
            {
                handlerClick(_action);
            }

            // Closing the store brings the banner back unless ad removal was bought; opening the
            // store, or closing it after ad removal, hides the banner. This runs even when nothing
            // subscribes to OnClick.
            if (_action == ActionType.Hide && !WelbeVelSystem.IsAdRemovalBought)
            {
                AdsHandler.Instance.ShowBannerAd();
            }
            else
            {
                AdsHandler.Instance.HideBannerAd();
            }
        }
    }
}
