/*
 * Subscribes to the show and hide store signals while registered and turns each dispatch into a
 * Show or Hide call on the injected IAPStoreView, which toggles its canvas. Listeners are added in
 * Register and removed in Remove, so a removed mediator no longer reacts to either signal.
 */
using strange.extensions.command.impl;

using WelbeVel.Modules.Core.Views;

using WelbeVel.Modules.IAP.Config;

namespace WelbeVel.Modules.IAP.Views
{ 
    public class IAPStoreMediator : BaseMediator
    {
        [Inject] public IAPStoreView _view { get; set; }
        [Inject] public ShowIAPStoreSignal _showIAPStoreSignal { get; set; }
        [Inject] public HideIAPStoreSignal _hideIAPStoreSignal { get; set; }

        public IAPStoreMediator() : base() { }

        protected override void Register()
        {
            _showIAPStoreSignal.AddListener(OnShow);
            _hideIAPStoreSignal.AddListener(OnHide);

            base.Register();
        }

        protected override void Remove()
        {
            _showIAPStoreSignal.RemoveListener(OnShow);
            _hideIAPStoreSignal.RemoveListener(OnHide);

            base.Remove();
        }

        private void OnShow()
        {
            _view.Show();
        }

        private void OnHide()
        {
            _view.Hide();
        }
    }
}
