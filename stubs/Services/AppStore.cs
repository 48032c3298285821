// Stand-in for the platform app store that WelbeVel.Billing buys through.
// Plain stand-in: no network and no payment. Every purchase answers unpaid; only a test's own
// ApprovePurchase call completes a purchase that was asked for.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// In-app purchases. Purchase remembers the request and fails it as unpaid; ApprovePurchase
/// completes a remembered request.
/// </summary>
public class AppStore
{
	private static AppStore _instance = new AppStore();

	private readonly List<string> _requested = new List<string>();

	public static AppStore Instance { get { return _instance; } }

	/// <summary>Raised with the product id when a purchase completes.</summary>
	public event Action<string> OnPurchaseCompleted;

	/// <summary>Raised with the product id and the reason when a purchase fails.</summary>
	public event Action<string, string> OnPurchaseFailed;

	public void Purchase(string productId)
	{
		_requested.Add(productId);
		Debug.Log("AppStore (stand-in): purchase of " + productId + " not paid");
		if (OnPurchaseFailed != null)
			OnPurchaseFailed(productId, "unpaid");
	}

	/// <summary>Completes a purchase that was asked for (only a test calls this).</summary>
	public void ApprovePurchase(string productId)
	{
		if (!_requested.Remove(productId))
		{
			Debug.Log("AppStore (stand-in): no purchase of " + productId + " to approve");
			return;
		}

		Debug.Log("AppStore (stand-in): purchase of " + productId + " approved");
		if (OnPurchaseCompleted != null)
			OnPurchaseCompleted(productId);
	}

	/// <summary>A fresh store with no listeners and no requests.</summary>
	public static void Reset()
	{
		_instance = new AppStore();
	}
}
