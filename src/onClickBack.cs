/*
 * Back button: finds "Back" and "Backsound" by name at start. It shrinks the button and plays the
 * sound on press, then restores the size and loads the "main" scene on release. Both objects must
 * exist when Start runs.
 */
using UnityEngine;

public class onClickBack : MonoBehaviour {

	private GameObject back;

	private AudioSource audio; 
		
	void Start () {
		this.back = GameObject.Find ("Back");
		this.audio = GameObject.Find ("Backsound").GetComponent<AudioSource> ();
	}
	
	void Update () {
	}

	public void OnMouseDown() {
		this.back.transform.localScale -= new Vector3 (0.15f, 0.15f, 0f);
		this.audio.Play ();
	}

	public void OnMouseUp() {
		this.back.transform.localScale += new Vector3 (0.15f, 0.15f, 0f);
		Application.LoadLevel ("main");
	}
}
