using UnityEngine;
using UnityEngine.Advertisements;

// each test starts with no PlayerPrefs, the billing stand-in unpaid, videos that finish and the sound on
public abstract class SceneTest {
	protected SceneTest () {
		PlayerPrefs.DeleteAll ();
		AndroidInAppPurchaseManager.pays = false;
		Advertisement.result = ShowResult.Finished;
		AudioListener.volume = 1;
	}

	protected static T Get<T> (string name, int n = 1) => Player.Get (name, n).GetComponent<T> ();
}
