/*
 * Sets up the level-select grid at start. Each button shows how many of its level's 12 logos are
 * unlocked. A button is unlocked if it is the first, if its saved "unlocked-level-i" flag is set,
 * or if the previous level has at least 10 logos. The saved coin total is shown as well.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevelController : MonoBehaviour {

	public GameObject content;

	public Text score;

	void Start () {
		Button[] buttons = content.GetComponentsInChildren<Button>();

		// Carries whether the previous level reached 10 logos into the next iteration.
		bool prevLevelUnlocked = false;

		for(int i = 0; i < buttons.Length; i++) {
			int level = PlayerPrefs.GetInt("unlocked-level-" + i, 0);

			if(level > 0 || prevLevelUnlocked || i == 0) {
				buttons[i].GetComponent<ClickOnButtonToLevel>().isLocked = false;
				// Children 3, 4 and 5 are hidden on unlocked buttons and shown on locked ones.
				buttons[i].transform.GetChild(3).gameObject.SetActive(false);
				buttons[i].transform.GetChild(4).gameObject.SetActive(false);
				buttons[i].transform.GetChild(5).gameObject.SetActive(false);
			} else {
				buttons[i].GetComponent<ClickOnButtonToLevel>().isLocked = true;
				buttons[i].transform.GetChild(3).gameObject.SetActive(true);
				buttons[i].transform.GetChild(4).gameObject.SetActive(true);
				buttons[i].transform.GetChild(5).gameObject.SetActive(true);
			}
			int unlockedLogos = 0;
			for(int j = 0; j < 12; j++) {
				string logoUnlockedKey = "logo_" + i + "_" + j;
				// Sums the saved per-logo values; with 11 of 12 set, the label reads "11/12".
				unlockedLogos = unlockedLogos + PlayerPrefs.GetInt(logoUnlockedKey, 0);
			}

			buttons[i].transform.GetChild(2).GetComponent<Text>().text = string.Empty + unlockedLogos + "/12";
			// Example: level 0 with 10 logos unlocks level 1 even if its flag is 0, while level 1
			// with 9 logos does not unlock level 2 by this rule.
			if(unlockedLogos >= 10) {
				prevLevelUnlocked = true;
			} else {
				prevLevelUnlocked = false;
			}
		}

		this.score.text = string.Empty + PlayerPrefs.GetInt("gamePoints");
	}

	void Update () {
	}

	void initTexts() {
	}

	void createItems() {

	}
}
