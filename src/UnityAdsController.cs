/*
 * Shows the "rewardedVideo" Unity Ads placement when it is ready. It grants 80 points only when
 * the ad is watched to the end; skipped or failed ads are only logged.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsController : MonoBehaviour {

	public void ShowRewardedAd() {
		// When the ad is not ready, nothing is shown, no callback runs and no points are given.
		if (Advertisement.IsReady("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}

	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			this.setGamePoints();
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

	/// <summary>
	/// Example: 300 saved points become 380, and the "Bar" score display is refreshed if that
	/// object is present.
	/// </summary>
	private void setGamePoints() {
		int gamePoints = PlayerPrefs.GetInt("gamePoints", 0);
		gamePoints += 80;
		PlayerPrefs.SetInt("gamePoints", gamePoints);
		GameObject bar = GameObject.Find ("Bar");
		if (bar != null) {
			BarController barController = bar.GetComponent<BarController>();
			barController.updateScore();
		}
	}
}
