/*
 * Shrinks the button and plays a click on press, then restores its size and loads the "settings"
 * scene on release.
 */
using UnityEngine;

public class ClickOnSettings : MonoBehaviour {

	public GameObject button;

	public AudioSource soundClick;
	
	private int maxLevelsNumber;

	private int maxGamesNumber;
	
	void Start () {
		this.maxLevelsNumber = 3;
		this.maxGamesNumber = 20;
	}
	
	void Update () {
	}
	
	void OnMouseDown () {
		button.transform.localScale -= new Vector3 (0.15f, 0.15f, 0f);
		this.soundClick.Play ();
	}
	
	void OnMouseUp () {
		button.transform.localScale += new Vector3 (0.15f, 0.15f, 0f);
		// The scene is loaded by name, so a scene called "settings" must be in the build.
		Application.LoadLevel("settings");
	}
}
