/*
 * Holds an IAnalytics backend, created as a GoogleUniversalAnalytics in Init and dropped in
 * CleanUp, and passes send requests to it. Calls made before Init or after CleanUp are ignored
 * because each send checks for a null backend.
 */
namespace WelbeVel.Modules.Analysis.Views
{
	using Config;
	using strange.extensions.mediation.impl;
	using UnityEngine;

	public class AnalyticsView : View
	{
		#region FIELDS

		private IAnalytics _analytics;

		#endregion FIELDS

		#region CONSTRUCTORS

		public AnalyticsView(){}

		#endregion CONSTRUCTORS

		#region METHODS

		internal void Init()
		{
			_analytics = new GoogleUniversalAnalytics();
		}

		internal void CleanUp()
		{
			_analytics = null;
		}

		internal void SendEventToAnalytics(string category, string action)
		{
			if(_analytics != null)
				_analytics.SendEventToAnalytics(category, action);
		}

		internal void SendEventToAnalytics(string category, string action,string eventLabel)
		{
			if(_analytics != null)
				_analytics.SendEventToAnalytics(category, action,eventLabel);
		}

		/// <summary>
		/// A three-argument call binds to the overload above, so this one is reached only when a
		/// value is given explicitly.
		/// </summary>
		internal void SendEventToAnalytics(string category, string action,string eventLabel, int eventValue = -1)
		{
			if(_analytics != null)
				_analytics.SendEventToAnalytics(category, action,eventLabel,eventValue);
		}

		#endregion METHODS
	}
}
