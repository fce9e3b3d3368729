/*
 * Opens the coins shop from the main menu. A press shrinks the shop button and plays a click. A
 * release restores the button, shows the shop panel and turns off the colliders of the four menu
 * buttons so they ignore taps behind the panel. exitCoinsShop.exit turns the same colliders back
 * on.
 */
using UnityEngine;

public class ClickOnShop : MonoBehaviour {

	public GameObject shopButton;

	public GameObject playButton;

	public GameObject rankButton;

	public GameObject settingsButton;

	public AudioSource soundClick;

	public GameObject coinsShop;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown () {
		shopButton.transform.localScale -= new Vector3 (0.15f, 0.15f, 0f);
		this.soundClick.Play ();
	}

	void OnMouseUp () {
		shopButton.transform.localScale += new Vector3 (0.15f, 0.15f, 0f);
		this.coinsShop.SetActive (true);
		this.shopButton.GetComponent<CircleCollider2D> ().enabled = false;
		this.playButton.GetComponent<BoxCollider2D> ().enabled = false;
		this.rankButton.GetComponent<CircleCollider2D> ().enabled = false;
		this.settingsButton.GetComponent<CircleCollider2D> ().enabled = false;

	}
}
