/*
 * Subscribes to the injected analytics signal while registered, and initialises and cleans up the
 * AnalyticsView taken from the same GameObject. Each dispatched category, action and parameter set
 * becomes a category string and optional label, sent through that view.
 */
namespace WelbeVel.Modules.Analysis.Views
{
	using Config;
	using strange.extensions.mediation.impl;
	using WelbeVel.Modules.Ads.Config;
	using UnityEngine;

	public class AnalyticsMediator : Mediator
	{
		#region FIELDS

		private AnalyticsView _view;

		#endregion FIELDS

		#region INJECTION

		[Inject]
		public SendEventAnalyticsSignal _sendEventAnalyticsSignal {get;set;}

		#endregion INJECTION

		#region CONSTRUCTORS

		public AnalyticsMediator(){}

		#endregion CONSTRUCTORS

		#region METHODS

        #region Overriden

        /// <summary>
        /// Capturing the view here lets OnRegister and OnRemove call it without a lookup.
        /// </summary>
        public override void PreRegister()
        {
            SetView(GetComponent<AnalyticsView>());
        }

        public override void OnRegister()
		{
			_sendEventAnalyticsSignal.AddListener(onSendAnalytics);

			// View stuff...
			_view.Init();
		}

		public override void OnRemove()
		{
			_sendEventAnalyticsSignal.RemoveListener(onSendAnalytics);

			// View stuff...
			_view.CleanUp();
		}

        #endregion

		private void SetView(AnalyticsView view)
		{
			_view = view;
		}

		private void onSendAnalytics(CategoryType categoryType, ActionType actionType,ExtraParams extraParams)
		{
			string category = string.Empty;
			string action = actionType.ToString();
			string levelLabel = string.Empty;
			string adTypeLabel = string.Empty;

			// For example, Level with parameters {"3"} gives category "Level : 3" and no label,
			// while AD with {"X"} gives category "AD" and label "X"; Unknown or any unlisted value
			// leaves the category empty.
			switch (categoryType)
			{
				case CategoryType.Unknown:
					break;
				case CategoryType.Level:
					levelLabel = ReturnExtraParameters(extraParams, 0);
					category = string.Format("{0} : {1}", categoryType.ToString(), levelLabel);
					break;
				case CategoryType.Game:
					category = categoryType.ToString ();
					break;
				case CategoryType.AD:
					adTypeLabel = ReturnExtraParameters(extraParams, 0);
					category = categoryType.ToString ();
					break;
				case CategoryType.IAP:
					category = categoryType.ToString ();
					break;
				default:
					break;
			}

			// Only the ad label is passed on; a Level parameter travels inside the category text
			// instead.
			SendEvent (category, action, adTypeLabel);
		}

		private void SendEvent(string category,string action,string eventLabel)
		{
			// An empty label picks the two-argument send, any other label the three-argument one.
			if(eventLabel == string.Empty)
				_view.SendEventToAnalytics (category, action);

			if(eventLabel != string.Empty)
				_view.SendEventToAnalytics (category, action, eventLabel);
		}

		private string ReturnExtraParameters(ExtraParams extraParams, int index)
		{
			string[] parameters = null;
			string parameter = string.Empty;

			// A null ExtraParams or an empty array leaves the result empty.
			if(extraParams != null && extraParams.HasParameters)
			{
				parameters = extraParams.Parameters;
			}

			if(parameters!=null)
				Debug.Log ("@ReturnExtraParameters - parameters : "+parameters.Length);

			if(parameters!=null)
			{
				// An index past the end is clamped to the last element: index 2 on a one-element
				// array reads element 0.
				if (parameters.Length <= index)
					index = parameters.Length - 1;

				parameter = parameters[index];
			}

			Debug.Log ("@ReturnExtraParameters - parameter : "+parameter);

			return parameter;
		}

		#endregion METHODS
	}
}
