/*
 * Hides the coins shop object when exit is called.
 */
using UnityEngine;

public class ClickOnExitShopSettings : MonoBehaviour {

	public GameObject coinsShop;

	public void exit () {
		this.coinsShop.SetActive (false);
	}
}
