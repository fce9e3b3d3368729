/*
 * Closes the coins shop opened from the level-select screen. A release restores the exit button's
 * size and calls exit. exit hides the shop, turns every listed collider back on, and restores
 * input through the event system object if one is set, otherwise through the game controller.
 * onCoinsItemClick also calls exit directly after a row tap.
 */
using UnityEngine;

public class ExitSelectLevelCoinsShop : MonoBehaviour {

	public AudioSource soundClick;

	public GameObject coinsShop;

	public GameObject exitButton;

	public GameObject eventSystem;

	public GameController gameController;

	public BoxCollider2D[] colliders;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown () {
		this.exitButton.transform.localScale -= new Vector3 (0.15f, 0.15f, 0f);
		this.soundClick.Play ();
	}

	void OnMouseUp () {
		this.exitButton.transform.localScale += new Vector3 (0.15f, 0.15f, 0f);
		this.exit ();
	}

	public void exit () {
		this.coinsShop.SetActive (false);
		for(int i = 0; i < this.colliders.Length; i++) {
			this.colliders[i].enabled = true;
		}
		// Only one of the two is restored; when eventSystem is set, the game controller is left as
		// it is.
		if(this.eventSystem != null) {
			this.eventSystem.SetActive (true);
		} else if(this.gameController != null) {
			this.gameController.setEnabled (true);
		}
	}
}
