/*
 * Shows the saved gamePoints as the score text, 0 where none is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarController : MonoBehaviour {

	public Text score;

	public void updateScore () {
		this.score.text = string.Empty + PlayerPrefs.GetInt("gamePoints");
	}
}
