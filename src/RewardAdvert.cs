/*
 * Shows a rewarded video through HeyzapHandler, and when it completes adds tokens to the saved
 * total, refreshes the label and saves the game. Handlers stay attached for one show only:
 * ShowHeyzap attaches them and each result handler detaches them again. A failed fetch retries the
 * preload after five seconds, and a failed show turns on an error notification. With UseHeyzap
 * off, showing only logs a message and gives no reward.
 */
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.HorseBraiding.SaveLoad;

public class RewardAdvert : MonoBehaviour
{
    public Text _text;
    public GameObject _errorNotification;
    
    public bool UseHeyzap = true;
    public string zoneID = "rewardedVideoZone";
    public int rewardTokens = 1;

    void Start()
    {
        _text.text = Persistance.GetTokens().ToString();

        if (UseHeyzap)
        {
            // Handlers are not attached yet, so a fetch failure from this first preload does not
            // start the retry.
            Preload();
        }
    }

    /// <summary>
    /// All four handlers are attached together so whichever result arrives can detach the whole
    /// set.
    /// </summary>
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
        Debug.Log(string.Format("Video completed- user rewarded with {0} tokens.", rewardTokens));
        Persistance.AddTokens(rewardTokens);
        _text.text = Persistance.GetTokens().ToString();
        // The reward is written to storage straight away instead of waiting for a later save.
        Persistance.SaveGame();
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

    void ShowHeyzap()
    {
        // Handlers are attached before showing so that a result fired immediately is still caught.
        // Any left attached by a tap before the last result are detached first, so each result
        // is handled once.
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
        // The reward is the only effect a completed result has beyond detaching.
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
