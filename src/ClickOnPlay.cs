/*
 * Shrinks the assigned button and plays a click on press, then restores its size and loads the
 * "Select Level" scene on release.
 */
using UnityEngine;

public class ClickOnPlay : MonoBehaviour {

	public GameObject button;

	public AudioSource soundClick;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseDown () {
		button.transform.localScale -= new Vector3 (0.15f, 0.15f, 0f);
		this.soundClick.Play ();
	}

	void OnMouseUp () {
		button.transform.localScale += new Vector3 (0.15f, 0.15f, 0f);
		Application.LoadLevel("Select Level");
	}
}
