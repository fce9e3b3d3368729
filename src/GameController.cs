/*
 * Switches this behaviour on or off through a single public method.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public void setEnabled (bool enabled) {
		this.enabled = enabled;
	}
}
