namespace WelbeVel.Modules.Analysis.Views
{
	using System;
	using Config;
	using strange.extensions.mediation.impl;

	// This view is responsible for dispatching the events for ANALYTICS.
	// Simple as it is, if we change the ANALYTICS package, we just
	// implement IAnalyticsEvents and Over write onSendEvent :)
	public class SendAnalyticsEventView : View, IAnalyticsEvents
	{
		#region CONSTRUCTORS

		public SendAnalyticsEventView(){}

		#endregion CONSTRUCTORS

		#region EVENTS

		/// <summary>
		/// Subscribed by SendAnalyticsEventMediator. If it has no subscriber, events are silently
		/// dropped.
		/// </summary>
		public event Action<CategoryType, ActionType, ExtraParams> OnSendEvent;

		#endregion EVENTS

		// Main dispatcher
		private void onSendEvent(CategoryType categoryType, ActionType actionType, ExtraParams extraParams)
		{
			if (OnSendEvent != null)
				OnSendEvent (categoryType,actionType,extraParams);
		}

		public void SendGameEvent(ActionType actionType)
		{
			onSendEvent (CategoryType.Game, actionType, null);
		}

		public void SendLevelEvent(ActionType actionType, string levelName)
		{
			// levelName becomes parameter 0, and the analytics mediator reads it into the
			// category.
			ExtraParams extraParams = new ExtraParams(levelName);

			onSendEvent (CategoryType.Level, actionType, extraParams);
		}

		public void SendADEvent(ActionType actionType, WelbeVel.Modules.Ads.Config.AdType adType)
		{
			// The ad type's enum name becomes the event label.
			ExtraParams extraParams = new ExtraParams(adType.ToString());

			onSendEvent (CategoryType.AD, actionType, extraParams);
		}

		/// <summary>
		/// The body is empty, so IAP events are never raised.
		/// </summary>
		public void SendIAPEvent(ActionType actionType)
		{
		}
	}
}
