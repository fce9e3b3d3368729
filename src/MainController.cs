/*
 * On the menu, starts billing setup in Awake and polls each physics step until setup is ready. It
 * then enables the shop button's collider, sets the first child's sprite to full white and
 * disables itself.
 */
using UnityEngine;

public class MainController : MonoBehaviour {

	public GameObject shopButton;

	void Start () {
	}

	void Awake () {
		InappController.init();
	}


	void FixedUpdate () {
		if (InappController.isInited) {
			this.shopButton.GetComponent<CircleCollider2D>().enabled = true;
			this.shopButton.transform.GetChild(0).GetComponent<SpriteRenderer>().color =
				new Color32(255, 255, 255, 255);
			// Disabling the component stops further FixedUpdate calls, so the polling ends.
			this.enabled = false;
		}
	}

	void Update () {

	}
}
