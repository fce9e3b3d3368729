/*
 * Handles a tap on a coins-shop row. It shows a dark cover while pressed and plays a click if
 * sound is on. On release it closes whichever shop exit script is on the "exit" object, then acts
 * by row index: 0 to 5 start purchases of item1 to item6, and 6 starts the rewarded video.
 */
using UnityEngine;

public class onCoinsItemClick : MonoBehaviour {

	public GameObject darkCover;

	public int coinsItemNumber;

	public AudioSource clickSound;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown() {
		this.darkCover.SetActive (true);

		int soundState = PlayerPrefs.GetInt ("soundState", 1);
		if (soundState > 0) {
			this.clickSound.Play ();
		}
	}

	void OnMouseUp () {
		this.darkCover.SetActive (false);

		// Each exit type is tried in order, and only the first one found closes the shop; any
		// index outside 0 to 6 does nothing beyond closing.
		if(GameObject.Find("exit").GetComponent<ExitSelectLevelCoinsShop>() != null) {
			GameObject.Find("exit").GetComponent<ExitSelectLevelCoinsShop>().exit();
		} else if(GameObject.Find("exit").GetComponent<exitCoinsShop>() != null) {
			GameObject.Find("exit").GetComponent<exitCoinsShop>().exit();
		} else if(GameObject.Find("exit").GetComponent<ClickOnExitShopSettings>() != null) {
			GameObject.Find("exit").GetComponent<ClickOnExitShopSettings>().exit();
		}
		
		switch (this.coinsItemNumber) {
		case 0:
			InappController.purchase("item1");
			break;
		case 1:
			InappController.purchase("item2");
			break;
		case 2:
			InappController.purchase("item3");
			break;
		case 3:
			InappController.purchase("item4");
			break;
		case 4:
			InappController.purchase("item5");
			break;
		case 5:
			InappController.purchase("item6");
			break;
		case 6:
			this.watchVideo();
			break;
		}
	}

	/// <summary>
	/// Turns the row off and saves the current time and an incremented "freeCoinsStep" before the
	/// ad is requested, so the countdown starts even if the ad is skipped or not ready. Example:
	/// step 2 becomes 3, raising the next wait from 1 to 2 minutes.
	/// </summary>
	void watchVideo() {
		this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		PlayerPrefs.SetString("LastTime", System.DateTime.Now.ToString());
		int freeCoinsStep = PlayerPrefs.GetInt("freeCoinsStep", 0);
		freeCoinsStep++;
		PlayerPrefs.SetInt("freeCoinsStep", freeCoinsStep);
		this.GetComponent<UnityAdsController>().ShowRewardedAd();
	}
}
