// Stand-in for the Google Analytics v4 Unity plugin class.
// Plain stand-in: no network; every event is kept in the Events list.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Analytics events, kept in memory in the order they were logged.
/// </summary>
public class GoogleAnalyticsV4
{
	public static GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();

	public List<(string Category, string Action, string Label, long Value)> Events = new List<(string Category, string Action, string Label, long Value)>();

	public void LogEvent(string category, string action, string label, long value)
	{
		Events.Add((category, action, label, value));
		Debug.Log("GoogleAnalyticsV4 (stand-in): event " + category + " / " + action + " / " + label + " / " + value);
	}

	/// <summary>A fresh instance with no events.</summary>
	public static void Reset()
	{
		instance = new GoogleAnalyticsV4();
	}
}
