/*
 * Runs the same rewarded-video flow as RewardAdvert, but the reward goes to a currency model and
 * no save call follows it. Start replaces any injected currency with the model of a
 * BaseGoldMediator found in the scene and shows its amount. Without such a mediator the label
 * keeps its text, and a completed video only pays out if a currency was injected. Handlers are
 * attached per show and detached on any result, and a fetch failure retries the preload after five
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.PersistantData.Config;
using WelbeVel.Modules.PersistantData.Models;
using WelbeVel.Modules.PersistantData.Views;

public class RewardAdvertGold : MonoBehaviour
{
    [Inject]
    public ICurrency _currency { get; set; }

    public Text _text;
    public GameObject _errorNotification;
    
    public bool UseHeyzap = true;
    public string zoneID = "rewardedVideoZone";
    public int rewardTokens = 1;

    void Start()
    {
        var mediator = FindObjectOfType<BaseGoldMediator>();

        if (mediator != null)
        {
            // This overwrites whatever was injected into _currency.
            _currency = mediator._model;
            Debug.Log($"Currency : {_currency}");
            _text.text = _currency.Amount.ToString();
        }

        if (UseHeyzap)
        {
            // Handlers are not attached yet, so a fetch failure from this first preload does not
            // start the retry.
            Preload();
        }
    }

    void Subscribe()
    {
        if (UseHeyzap)
        {
            HeyzapHandler.Instance.OnRewardedVideoAdFetchFailed += OnFetchFailed;
            HeyzapHandler.Instance.OnRewardedVideoAdResultComplete += OnResultComplete;
            HeyzapHandler.Instance.OnRewardedVideoAdResultIncomplete += OnResultIncomplete;
            HeyzapHandler.Instance.OnRewardedVideoAdShowFailed += OnShowFailed;
        }
    }

    /// <summary>
    /// Removing a handler that is not attached does nothing in C#, so calling this repeatedly
    /// raises no error.
    /// </summary>
    void UnSubscribe()
    {
        if (UseHeyzap)
        {
            HeyzapHandler.Instance.OnRewardedVideoAdFetchFailed -= OnFetchFailed;
            HeyzapHandler.Instance.OnRewardedVideoAdResultComplete -= OnResultComplete;
            HeyzapHandler.Instance.OnRewardedVideoAdResultIncomplete -= OnResultIncomplete;
            HeyzapHandler.Instance.OnRewardedVideoAdShowFailed -= OnShowFailed;
        }
    }

    private void OnCompleted()
    {
        // Returning here skips both the reward and the log line.
        if (_currency == null)
            return;

        Debug.Log(string.Format("Video completed- user rewarded with {0} tokens.", rewardTokens));
        // rewardTokens is the amount added; e.g. the default of 1 adds one unit of currency.
        _currency.AddAmount(rewardTokens);
        // The label reads Amount back from the model instead of computing the new total here.
        _text.text = _currency.Amount.ToString();
    }

    public void ShowRewardAdvert()
    {
        if (UseHeyzap)
        {
            ShowHeyzap();
        }
        else
        {
            ShowUnityAds();
        }
    }

    void ShowUnityAds()
    {
        Debug.Log("Currently using Heyzap advertisment !!!");
    }

    /// <summary>
    /// Handlers are attached before showing so that a result fired immediately is still caught.
    /// Any left attached by a tap before the last result are detached first, so each result is
    /// handled once.
    /// </summary>
    void ShowHeyzap()
    {
        UnSubscribe();
        Subscribe();
        HeyzapHandler.Instance.ShowRewardedVideoAds();
    }

    void OnFetchFailed(string message)
    {
        UnSubscribe();
        // Invoke looks Preload up by name, so renaming that method would break the retry.
        Invoke("Preload", 5);
    }

    void OnResultComplete(string message)
    {
        OnCompleted();
        UnSubscribe();
    }

    void OnResultIncomplete(string message)
    {
        UnSubscribe();
    }

    void OnShowFailed(string message)
    {
        // Nothing in this class turns the error notification off again.
        _errorNotification.SetActive(true);
        UnSubscribe();
    }

    void Preload()
    {
        HeyzapHandler.Instance.PreloadRewardedVideoAd();
    }
}
