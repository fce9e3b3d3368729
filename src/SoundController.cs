/*
 * Applies the saved "soundState" (default 1) to the global volume at scene start: 1 is full volume
 * and 0 is mute.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	void Start () {
		int soundState = PlayerPrefs.GetInt ("soundState", 1);
		AudioListener.volume = soundState;
	}

	void Update () {
	
	}
}
