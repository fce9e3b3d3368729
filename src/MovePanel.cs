/*
 * Moves the panel to a given 2D position while keeping its current z, so its depth is unchanged.
 */
using UnityEngine;

public class MovePanel : MonoBehaviour {

	public GameObject panel;

	void Start () {
	}
	
	void Update () {
	}

	public void move(Vector2 newPos) {
		panel.transform.position = new Vector3 (newPos.x, newPos.y, panel.transform.position.z);
	}
}
