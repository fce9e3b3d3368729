/*
 * On press, opens the coins shop when the saved "gamePoints" is below coinsToBuyLevel (default
 * 50), otherwise opens the confirmation pop-up. For example, 49 points opens the shop and 50 opens
 * the pop-up.
 */
using UnityEngine;

public class manageCoinsLevelCollider : MonoBehaviour {

	public GameObject coinsShop;

	public GameObject confirmPopUp;

	public TextMesh levelNumber;

	public int coinsToBuyLevel = 50;

	public confirmPopUpController popUpController;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown () {
		int gamePoints = PlayerPrefs.GetInt ("gamePoints");

		if (gamePoints < this.coinsToBuyLevel) {
			this.coinsShop.SetActive (true);
		} else {
			this.confirmPopUp.SetActive (true);
		}
	}
}
