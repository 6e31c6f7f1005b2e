/*
 * Shows a rewarded video ad when the advertising SDK reports one is ready. If the player watches
 * it to the end, 3 is added to GlobalVariables.hintTotal; skipped or failed results are only
 * logged.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PlayAd : MonoBehaviour {

    public void ShowAd() {
        // If no ad is ready the call does nothing and no result callback runs.
        if (Advertisement.IsReady()) {
            var options = new ShowOptions { resultCallback = HandleAdResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    void HandleAdResult(ShowResult result) {
        switch (result) {
            case ShowResult.Finished:
                Debug.Log("Player Gains +5 gems");
                GlobalVariables.hintTotal += 3;
                break;
            case ShowResult.Skipped:
                Debug.Log("Player not fully watch the ad");
                break;
            case ShowResult.Failed:
                Debug.Log("Player failed to launch the ad? Internet?");
                break;
        }
    }
}
