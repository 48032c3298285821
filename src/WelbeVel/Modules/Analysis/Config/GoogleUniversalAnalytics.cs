/*
 * Forwards analytics events to the GoogleAnalyticsV4 singleton, funnelling the shorter overloads
 * into the four-argument one with a null label and a value of -1. Nothing is sent or logged when
 * no instance exists; after each send a rich-text summary is logged while the global debugging
 * flag is on.
 */
namespace WelbeVel.Modules.Analysis.Config
{
	using System;
	using System.Text;
	using UnityEngine;

	public class GoogleUniversalAnalytics : IAnalytics
	{
		public GoogleUniversalAnalytics() {}

		public void SendEventToAnalytics(string category,string action)
		{
			SendEventToAnalytics(category, action, null, -1);
		}

		public void SendEventToAnalytics(string category,string action,string eventLabel)
		{
			SendEventToAnalytics(category,action,eventLabel,-1);
		}

		public void SendEventToAnalytics(string category,string action,string eventLabel, int eventValue)
		{
			if (GoogleAnalyticsV4.instance != null)
			{
				GoogleAnalyticsV4.instance.LogEvent(category,action,eventLabel,(long)eventValue);

				DebugEvents(category,action,eventLabel);
			}
		}

		private void DebugEvents(string category,string action,string eventLabel)
		{
			StringBuilder stringBuilder = new StringBuilder ();

			stringBuilder.Append ("<b><color=olive> - ANALYTICS - </color></b>");
			stringBuilder.Append ("<b> Category : </b>"+category);
			stringBuilder.Append ("<b> Action : </b>"+action);
			stringBuilder.Append ("<b> EventLabel : </b>"+eventLabel);

			// Reading Global.DEBUGGING loads the global settings asset on first use.
			if (WelbeVel.Modules.Common.Global.DEBUGGING)Debug.Log(stringBuilder.ToString());
		}
	}
}
