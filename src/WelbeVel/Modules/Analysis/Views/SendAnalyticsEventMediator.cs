/*
 * Relays events raised by a SendAnalyticsEventView onto the injected analytics signal, so view
 * code can report events without knowing the analytics backend. It subscribes to the view's event
 * on registration and unsubscribes on removal, and the view is taken from the same GameObject in
 * PreRegister.
 */
namespace WelbeVel.Modules.Analysis.Views
{
    using Config;
    using strange.extensions.mediation.impl;

	public class SendAnalyticsEventMediator : Mediator
	{
		#region FIELDS

		private SendAnalyticsEventView _view;

		#endregion FIELDS

		#region INJECTION

        [Inject]
       	public SendEventAnalyticsSignal _sendEventAnalyticsSignal {get;set;}

		#endregion INJECTION

		#region CONSTRUCTORS

		public SendAnalyticsEventMediator(){}

		#endregion CONSTRUCTORS

		#region METHODS

        #region Overriden

        public override void PreRegister()
        {
            SetView(GetComponent<SendAnalyticsEventView>());
        }

        public override void OnRegister()
		{
			_view.OnSendEvent += onSendEvent;
		}

		public override void OnRemove()
		{
			_view.OnSendEvent -= onSendEvent;
		}

        #endregion

		private void SetView(SendAnalyticsEventView view)
		{
			_view = view;
		}

        private void onSendEvent(CategoryType categoryType, ActionType actionType, ExtraParams extraParams ) 
		{
			// Both branches dispatch the same arguments; a null ExtraParams is passed through as
			// null.
			if(extraParams == null)
            	_sendEventAnalyticsSignal.Dispatch(categoryType,actionType,null);

			if(extraParams != null)
				_sendEventAnalyticsSignal.Dispatch(categoryType,actionType,extraParams);
		}

		#endregion METHODS
	}
}
