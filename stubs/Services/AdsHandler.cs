// Stand-in for the project's ad-network wrapper (banner and interstitial video ads).
// Plain stand-in: no network, no ads are fetched or shown; it records what was asked and a
// test's call ends the playing ad.
using System;
using UnityEngine;

/// <summary>
/// Banner and video ads. LoadAd starts an ad at once (onShow); FinishAd, SkipAd and FailAd end it.
/// </summary>
public class AdsHandler
{
	private static AdsHandler _instance = new AdsHandler();

	public static AdsHandler Instance { get { return _instance; } }

	public event Action handleFailed;
	public event Action handleFinished;
	public event Action onContinue;
	public event Action handleSkipped;
	public event Action onShow;

	public bool IsBannerShown { get; private set; }

	/// <summary>How many times LoadAd was called.</summary>
	public int AdsRequested { get; private set; }

	public void ShowBannerAd()
	{
		IsBannerShown = true;
		Debug.Log("AdsHandler (stand-in): banner shown");
	}

	public void HideBannerAd()
	{
		IsBannerShown = false;
		Debug.Log("AdsHandler (stand-in): banner hidden");
	}

	/// <summary>Counts the request; the ad starts playing at once.</summary>
	public void LoadAd()
	{
		AdsRequested++;
		Debug.Log("AdsHandler (stand-in): ad requested and playing");
		if (onShow != null)
			onShow();
	}

	/// <summary>The playing ad was watched to the end (a test's call).</summary>
	public void FinishAd()
	{
		Debug.Log("AdsHandler (stand-in): ad finished");
		if (handleFinished != null)
			handleFinished();
	}

	/// <summary>The playing ad was skipped (a test's call).</summary>
	public void SkipAd()
	{
		Debug.Log("AdsHandler (stand-in): ad skipped");
		if (handleSkipped != null)
			handleSkipped();
	}

	/// <summary>The ad failed (a test's call).</summary>
	public void FailAd()
	{
		Debug.Log("AdsHandler (stand-in): ad failed");
		if (handleFailed != null)
			handleFailed();
	}

	/// <summary>A fresh handler with no listeners, no banner and no requests.</summary>
	public static void Reset()
	{
		_instance = new AdsHandler();
	}
}
