/*
 * Raises the settings screen's title and its four label text meshes to sorting order 3 at start,
 * so they draw above lower-ordered sprites in the same sorting layer.
 */
using UnityEngine;

public class settingsController : MonoBehaviour {

	public TextMesh title;

	public TextMesh soundLabel;

	public TextMesh shareLabel;

	public TextMesh rateUsLabel;

	public TextMesh restartLabel;

	void Start () {
		this.title.GetComponent<Renderer>().sortingOrder = 3;
		this.soundLabel.GetComponent<Renderer>().sortingOrder = 3;
		this.shareLabel.GetComponent<Renderer>().sortingOrder = 3;
		this.rateUsLabel.GetComponent<Renderer>().sortingOrder = 3;
		this.restartLabel.GetComponent<Renderer>().sortingOrder = 3;
	}

	void Update () {
	
	}
}
