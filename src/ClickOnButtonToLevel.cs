/*
 * A tap on an unlocked level saves its index as levelId and loads the level scene.
 */
using UnityEngine;

public class ClickOnButtonToLevel : MonoBehaviour {

	public int level;

	public bool isLocked;

	public void onClick () {
		if (!this.isLocked) {
			PlayerPrefs.SetInt("levelId", this.level);
			Application.LoadLevel("level");
		}
	}
}
