/*
 * Requests ads from AdsHandler.Instance unless ad removal was bought. ShowAd subscribes to the
 * handler's events, loads an ad and raises OnAdRequested. When onShow fires, it covers the screen
 * with BlackScreen. A failed, finished, continue or skipped event, or the Update timeout,
 * unsubscribes the handlers and hides the screen after Delay seconds.
 */
using System;
using UnityEngine;
using WelbeVel.Modules.Ads.Config;

public class WelbeVelSystem : MonoBehaviour, IShowAd
{
	public GameObject BlackScreen;
	public float Delay = 1f;
	public float Timeout = 3f;
	private const string ADREMOVAL_KEY = "AdRemoval_Key";
	public static bool IsAdRemovalBought
	{
		// Stored as an int in PlayerPrefs: any non-zero value counts as bought, and a missing key
		// reads as 0, meaning not bought.
		get { return PlayerPrefs.GetInt(ADREMOVAL_KEY, 0) == 0 ? false : true; }
		set { PlayerPrefs.SetInt(ADREMOVAL_KEY, value ? 1 : 0); }
	}

	private bool _isShowing;
	private float _counter;

	public event Action OnAdRequested;

	public void ShowAd()
	{
		if (IsAdRemovalBought)
			return;

		// Handlers are attached before LoadAd is called, and every end handler detaches them
		// again.
		SubscribeToEvents();
		AdsHandler.Instance.LoadAd();
		onAdRequested();
	}

	private void onAdRequested()
	{
		if (OnAdRequested != null)
			OnAdRequested();
	}
	
	private void OnHandleFailed()
	{
		_isShowing = false;
		UnSubscribeFromEvents();
		// Invoke calls DisableBlackScreen by its name after Delay seconds, so renaming that method
		// silently stops this call.
		Invoke("DisableBlackScreen", Delay);
	}

	private void OnHandleFinished()
	{
		_isShowing = false;
		UnSubscribeFromEvents();
		Invoke("DisableBlackScreen", Delay);
	}

	private void OnHandleContinue()
	{
		_isShowing = false;
		UnSubscribeFromEvents();
		Invoke("DisableBlackScreen", Delay);
	}

	private void OnHandleSkipped()
	{
		_isShowing = false;
		UnSubscribeFromEvents();
		Invoke("DisableBlackScreen", Delay);
	}

	/// <summary>
	/// Only a shown ad starts the timeout clock in Update, from zero.
	/// </summary>
	private void OnShow()
	{
		EnableBlackScreen();
		_isShowing = true;
		_counter = 0f;
	}

	private void SubscribeToEvents()
	{
		AdsHandler.Instance.handleFailed += OnHandleFailed;
		AdsHandler.Instance.handleFinished += OnHandleFinished;
		AdsHandler.Instance.onContinue += OnHandleContinue;
		AdsHandler.Instance.handleSkipped += OnHandleSkipped;

		AdsHandler.Instance.onShow += OnShow;
	}

	private void UnSubscribeFromEvents()
	{
		// Skips detaching when AdsHandler.Instance is null.
		if (AdsHandler.Instance == null)
			return;

		AdsHandler.Instance.handleFailed -= OnHandleFailed;
		AdsHandler.Instance.handleFinished -= OnHandleFinished;
		AdsHandler.Instance.onContinue -= OnHandleContinue;
		AdsHandler.Instance.handleSkipped -= OnHandleSkipped;

		AdsHandler.Instance.onShow -= OnShow;
	}
	
	private void EnableBlackScreen()
	{
		Debug.Log("WelbeVelSystem - EnableBlackSceen");
		SetBlackScreenState(true);
	}

	private void DisableBlackScreen()
	{
		SetBlackScreenState(false);
	}

	private void SetBlackScreenState(bool state)
	{
		if (BlackScreen != null)
			BlackScreen.SetActive(state);
	}

	private void Update()
	{
		if (!_isShowing)
			return;

		_counter += Time.deltaTime;

		// Treats an ad still showing after Timeout seconds as continued.
		if (_counter >= Timeout)
		{
			// OnHandleContinue clears _isShowing, so the timeout fires once per show; for example,
			// with Timeout 3 it fires about three seconds after OnShow.
			OnHandleContinue();
			_counter = 0f;
		}
	}
}
