/*
 * Gives the assigned button a pressed look by shrinking it by 0.15 on press and growing it back on
 * release, with no other action.
 */
using UnityEngine;

public class ClickOnRank : MonoBehaviour {

	public GameObject button;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown () {
		button.transform.localScale -= new Vector3 (0.15f, 0.15f, 0f);
	}
	
	void OnMouseUp () {
		button.transform.localScale += new Vector3 (0.15f, 0.15f, 0f);
	}
}
