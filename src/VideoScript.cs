using UnityEngine;

/// <summary>
/// Listens to the rewarded video. A reward sets AdController.watchMovie, which HintManager polls;
/// a failed show opens the hint screen's no-video popup.
/// </summary>
public class VideoScript : MonoBehaviour
{
    void Awake()
    {
        IronSourceEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent += RewardedVideoAdShowFailedEvent;
    }

    void RewardedVideoAdRewardedEvent(IronSourcePlacement placement)
    {
        AdController.watchMovie = true;
    }

    void RewardedVideoAdShowFailedEvent(IronSourceError error)
    {
        // OpenPopupNoMovie is private to HintManager, so it is reached by message.
        GameObject hintManager = GameObject.Find("HintManager");
        if (hintManager != null)
        {
            hintManager.SendMessage("OpenPopupNoMovie");
        }
    }
}
