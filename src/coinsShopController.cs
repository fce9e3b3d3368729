/*
 * Builds the coins shop at start by cloning a reference row coinsItemNumber times. Each clone sits
 * coinsItemOffset lower than the last, under the same parent. Clone i turns on its own i-th image,
 * quantity and price children, places them relative to coinsItemImageCoinsOffset, and takes i as
 * its click index. The last clone is the free-coins row: it hides its separator, shows the
 * countdown text and starts with its collider off until coinsItemController turns it on.
 */
using UnityEngine;
using System;

public class coinsShopController : MonoBehaviour {

	public TextMesh coinsShopTitle;

	public TextMesh coinsShopTitle2;

	public int coinsItemNumber;

	public GameObject coinsItemReference;

	public float coinsItemOffset;

	public float coinsItemImageCoinsOffset;

	void Start () {
		this.coinsShopTitle.GetComponent<Renderer>().sortingOrder = 11;
		this.coinsShopTitle2.GetComponent<Renderer>().sortingOrder = 11;
		

		// The row's arrays need at least coinsItemNumber entries, since index i selects from them.
		// With 7 rows, indices 0 to 5 buy products and 6 is the video reward in onCoinsItemClick.
		for(int i = 0; i < this.coinsItemNumber; i++) {
			float posX = this.coinsItemReference.transform.position.x;
			// Example: a reference y of 2.0 and an offset of 1.2 put row 2 at y -0.4.
			float posY = this.coinsItemReference.transform.position.y - i * this.coinsItemOffset;
			GameObject instance = UnityEngine.Object.Instantiate(this.coinsItemReference, new Vector3(posX, posY, 0), Quaternion.identity) as GameObject;
			// Assigning transform.parent keeps the clone's world position, and its scale is then
			// reset to 1.
			instance.transform.parent = this.coinsItemReference.transform.parent;
			instance.transform.localScale = new Vector3(1f, 1f, 1f);
			
			coinsItemController coinsItemController = instance.GetComponent<coinsItemController>();
			coinsItemController.coinsItemImages[i].SetActive(true);
			// Each child is placed at z 1, with x offset from the row's x by
			// coinsItemImageCoinsOffset plus 0, 0.8 or 3.
			coinsItemController.coinsItemImages[i].transform.position = new Vector3(posX-this.coinsItemImageCoinsOffset, posY, 1);
			coinsItemController.coinsItemQuantities[i].SetActive(true);
			coinsItemController.coinsItemQuantities[i].transform.position = new Vector3(posX-this.coinsItemImageCoinsOffset+0.8f, posY, 1);
			
			coinsItemController.coinsItemQuantities[i].SetActive(true);
			coinsItemController.coinsItemPrices[i].transform.position = new Vector3(posX-this.coinsItemImageCoinsOffset+3f, posY, 1);
			coinsItemController.coinsItemPrices[i].SetActive(true);
			
			if (i == this.coinsItemNumber-1) {
				coinsItemController.separator.SetActive(false);
				coinsItemController.timeText.gameObject.SetActive(true);
				coinsItemController.timeText.gameObject.transform.position = 
					new Vector3(posX-this.coinsItemImageCoinsOffset+0.8f, coinsItemController.timeText.gameObject.transform.position.y, 1);
				instance.GetComponent<BoxCollider2D>().enabled = false;
			}

			onCoinsItemClick onCoinsItemClick = instance.GetComponent<onCoinsItemClick>();
			onCoinsItemClick.coinsItemNumber = i;

			// Clones are activated explicitly, so the reference row can stay inactive in the
			// scene.
			instance.SetActive(true);
		}
	}

	void Update () {
	
	}
}
