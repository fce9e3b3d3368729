/*
 * Raises the level item's four text meshes to sorting order 2 at start, so they draw above
 * lower-ordered sprites in the same sorting layer.
 */
using UnityEngine;

public class LevelItemController : MonoBehaviour {

	public GameObject locked;

	public GameObject unlocked;

	public TextMesh levelTxt;

	public TextMesh scoreTxt;

	public TextMesh scoreNbTxt;

	public GameObject coinsImage;

	public TextMesh levelPrice;

	public GameObject coinsCollider;

	void Start () {
		this.initTexts ();
	}

	void Update () {
	
	}

	void initTexts() {
		// The sorting order is set on each text mesh's Renderer component.
		this.levelTxt.GetComponent<Renderer>().sortingOrder = 2;
		this.scoreTxt.GetComponent<Renderer>().sortingOrder = 2;
		this.scoreNbTxt.GetComponent<Renderer>().sortingOrder = 2;
		this.levelPrice.GetComponent<Renderer>().sortingOrder = 2;
	}
}
