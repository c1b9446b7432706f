using UnityEngine;
using UnityEngine.Advertisements;

public class watchvideo : MonoBehaviour {
	// Shows the rewarded video; a video watched to the end gives the player extra time.
	public void watchVideo() {
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show("rewardedVideo", options);
	}

	void HandleShowResult(ShowResult result) {
		if (result == ShowResult.Finished) {
			GetComponent<GameManager>().ExtraTime();
		}
	}
}
