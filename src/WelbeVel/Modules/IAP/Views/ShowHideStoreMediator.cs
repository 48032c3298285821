/*
 * Translates a ShowHideStoreView's clicks into store signals: a Show action dispatches
 * ShowIAPStoreSignal and a Hide action dispatches HideIAPStoreSignal, which IAPStoreMediator turns
 * into canvas toggles.
 */
using strange.extensions.command.impl;

using WelbeVel.Modules.Core.Views;

using WelbeVel.Modules.IAP.Config;

namespace WelbeVel.Modules.IAP.Views
{
    public class ShowHideStoreMediator : BaseMediator
    {
        [Inject] public ShowHideStoreView _view { get; set; }
        [Inject] public ShowIAPStoreSignal _showStoreSignal { get; set; }
        [Inject] public HideIAPStoreSignal _hideStoreSignal { get; set; }

        public ShowHideStoreMediator() : base() { }

        protected override void Register()
        {
            _view.OnClick += OnClick;
            base.Register();
        }

        protected override void Remove()
        {
            _view.OnClick -= OnClick;
            base.Remove();
        }

        /// <summary>
        /// Uses two independent checks rather than else-if; a value other than Show or Hide
        /// dispatches nothing.
        /// </summary>
        private void OnClick(ActionType actionType)
        {
            if(actionType == ActionType.Show)
            {
                _showStoreSignal.Dispatch();
            }
            if(actionType == ActionType.Hide)
            {
                _hideStoreSignal.Dispatch();
            }
        }
    }
}
