/*
 * Closes the main-menu coins shop. A press shrinks the exit button; a release restores it and
 * calls exit. exit turns back on the four menu buttons' colliders that ClickOnShop turned off,
 * then hides the shop. onCoinsItemClick also calls exit after a row tap.
 */
using UnityEngine;

public class exitCoinsShop : MonoBehaviour {

	public GameObject shopButton;

	public GameObject playButton;

	public GameObject rankButton;

	public GameObject settingsButton;

	public GameObject coinsShop;

	public GameObject exitButton;

	void Start () {
	
	}
	
	void Update () {
	
	}

	/*
	 * Perform exit from Shop 
	 */
	void OnMouseDown () {
		this.exitButton.transform.localScale -= new Vector3 (0.15f, 0.15f, 0f);
	}

	void OnMouseUp () {
		this.exitButton.transform.localScale += new Vector3 (0.15f, 0.15f, 0f);
		this.exit ();
	}

	public void exit () {
		// Collider types mirror those turned off in ClickOnShop: a box collider on play and circle
		// colliders on the others.
		this.shopButton.GetComponent<CircleCollider2D> ().enabled = true;
		this.playButton.GetComponent<BoxCollider2D> ().enabled = true;
		this.rankButton.GetComponent<CircleCollider2D> ().enabled = true;
		this.settingsButton.GetComponent<CircleCollider2D> ().enabled = true;
		this.coinsShop.SetActive (false);
	}
}
