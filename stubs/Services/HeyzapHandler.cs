// Stand-in for the project's wrapper around the Heyzap rewarded-video SDK.
// Plain stand-in: no network; a preloaded video "plays" at once and its result is decided by
// NextVideoCompletes.
using System;
using UnityEngine;

/// <summary>
/// Rewarded videos. PreloadRewardedVideoAd makes a video ready; ShowRewardedVideoAds plays it, or
/// reports a show failure when none is ready, or a fetch failure when NextVideoFetchFails.
/// </summary>
public class HeyzapHandler
{
	private static HeyzapHandler _instance = new HeyzapHandler();

	private bool _videoReady;

	public static HeyzapHandler Instance { get { return _instance; } }

	public event Action<string> OnRewardedVideoAdFetchFailed;
	public event Action<string> OnRewardedVideoAdResultComplete;
	public event Action<string> OnRewardedVideoAdResultIncomplete;
	public event Action<string> OnRewardedVideoAdShowFailed;

	/// <summary>Whether the next video is watched to the end (a test sets it to false).</summary>
	public bool NextVideoCompletes = true;

	/// <summary>Whether the next video fails to load when shown: only a fetch failure is reported (a test sets it).</summary>
	public bool NextVideoFetchFails;

	public void PreloadRewardedVideoAd()
	{
		_videoReady = true;
		Debug.Log("HeyzapHandler (stand-in): rewarded video ready");
	}

	public void ShowRewardedVideoAds()
	{
		if (!_videoReady)
		{
			Debug.Log("HeyzapHandler (stand-in): no rewarded video ready");
			if (OnRewardedVideoAdShowFailed != null)
				OnRewardedVideoAdShowFailed("no video ready");
			return;
		}

		if (NextVideoFetchFails)
		{
			Debug.Log("HeyzapHandler (stand-in): rewarded video failed to load");
			if (OnRewardedVideoAdFetchFailed != null)
				OnRewardedVideoAdFetchFailed("fetch failed");
			return;
		}

		if (NextVideoCompletes)
		{
			Debug.Log("HeyzapHandler (stand-in): rewarded video watched to the end");
			if (OnRewardedVideoAdResultComplete != null)
				OnRewardedVideoAdResultComplete("complete");
		}
		else
		{
			Debug.Log("HeyzapHandler (stand-in): rewarded video closed early");
			if (OnRewardedVideoAdResultIncomplete != null)
				OnRewardedVideoAdResultIncomplete("incomplete");
		}
	}

	/// <summary>A fresh handler with no listeners and no video ready.</summary>
	public static void Reset()
	{
		_instance = new HeyzapHandler();
	}
}
