/*
 * Fills a level screen. It reads the selected "levelId" and shows its name. It then loads each
 * button's logo sprite and shows or hides that logo's unlocked marker from saved progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour {

	public LevelNameController nameController;

	public GameObject content;

	public TextMesh title;

	void Start () {
		Button[] buttons = content.GetComponentsInChildren<Button>();
		Image[] images = content.GetComponentsInChildren<Image>();

		int levelId = PlayerPrefs.GetInt("levelId");
		title.text = nameController.getLevelName(levelId);

		for(int i = 0; i < buttons.Length; i++) {
			buttons[i].GetComponent<Image>().sprite = 
				Resources.Load<Sprite>("Images/Logos/" + (12*levelId+i+1));
			string logoUnlockedKey = "logo_" + levelId + "_" + i;
			int logoUnlocked = PlayerPrefs.GetInt(logoUnlockedKey, 0);
			if(logoUnlocked > 0) {
				// The marker for button i is taken at Image index 2i+1 in hierarchy order, for
				// example index 5 for button 2.
				images[i*2+1].gameObject.SetActive(true);
			} else {
				images[i*2+1].gameObject.SetActive(false);
			}
		}
	}

	void Update () {
	
	}
}
