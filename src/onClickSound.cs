/*
 * Sound toggle: shows the on or off icon for the saved "soundState" (default 1). On each release
 * it flips the state between 1 and 0, saves it, sets the global volume to match, plays a click and
 * swaps the icons.
 */
using UnityEngine;

public class onClickSound : MonoBehaviour {

	public GameObject soundOn;

	public GameObject soundOff;

	public AudioSource soundClick;

	private int soundActive;

	void Start () {
		this.soundActive = PlayerPrefs.GetInt ("soundState", 1);
		if (this.soundActive == 1) {
			this.soundOn.SetActive (true);
			this.soundOff.SetActive (false);
		} else {
			this.soundOn.SetActive (false);
			this.soundOff.SetActive (true);
		}
	}
	
	void Update () {
	}

	void OnMouseUp () {
		// Subtracting from 1 turns 1 into 0 and 0 into 1.
		this.soundActive = 1 - this.soundActive;
		PlayerPrefs.SetInt ("soundState", this.soundActive);
		AudioListener.volume = this.soundActive;
		// Played after the volume change, so turning sound off makes no audible click.
		this.soundClick.Play ();
		if (this.soundActive == 1) {
			this.soundOn.SetActive (true);
			this.soundOff.SetActive (false);
		} else {
			this.soundOn.SetActive (false);
			this.soundOff.SetActive (true);
		}
	}
}
