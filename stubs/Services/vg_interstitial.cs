// Stand-in for the vg_interstitial house-ads plugin class.
// Plain stand-in: no network; it counts the interstitials asked for.
using UnityEngine;

/// <summary>
/// Interstitial (full-screen) house ads.
/// </summary>
public class vg_interstitial
{
	public static vg_interstitial instance = new vg_interstitial();

	/// <summary>How many interstitials were shown.</summary>
	public int ShownCount { get; private set; }

	public void ShowAd()
	{
		ShownCount++;
		Debug.Log("vg_interstitial (stand-in): interstitial shown");
	}

	/// <summary>A fresh instance with nothing shown.</summary>
	public static void Reset()
	{
		instance = new vg_interstitial();
	}
}
