using UnityEngine;

public class ClickOnExitShopSettings : MonoBehaviour {

	public GameObject coinsShop;

	void OnMouseUp () {
		this.exit ();
	}

	public void exit () {
		this.coinsShop.SetActive (false);
	}
}
