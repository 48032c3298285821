using strange.extensions.mediation.impl;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.IAP.Config;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.PersistantData.Views
{
    /// <summary>
    /// Shows the currency model on its BaseGoldView within the settings' range, and opens the
    /// in-app store from the view's store button.
    /// </summary>
    public class BaseGoldMediator : Mediator
    {
        [Inject]
        public BaseGoldView _view { get; set; }

        [Inject]
        public ICurrency _model { get; set; }

        [Inject]
        public ShowIAPStoreSignal _showIAPStoreSignal { get; set; }

        public override void OnRegister()
        {
            _view.Init();
            // The range is set before the first draw, as onGoldChanged uses the last one set.
            _view.SetMinValue(Global.CurrencyMin);
            _view.SetMaxValue(Global.CurrencyMax);

            _view.OnClickStoreButton += onClickStoreButton;
            _model.OnAmountChanged += onGoldChanged;

            // Draws the current amount once, since the event only fires on later changes.
            onGoldChanged(_model.Amount);
        }

        public override void OnRemove()
        {
            _view.OnClickStoreButton -= onClickStoreButton;
            _model.OnAmountChanged -= onGoldChanged;

            _view.CleanUp();
        }

        private void onGoldChanged(int gold)
        {
            _view.onGoldChanged(gold);
        }

        private void onClickStoreButton()
        {
            _showIAPStoreSignal.Dispatch();
        }
    }
}
