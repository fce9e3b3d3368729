/*
 * Checks the level select scene: which levels open from found logos or an unlock pref, what each
 * entry shows, how a locked level's coins choose between the shop and the pop-up, and what opening
 * a level shows. Logos are marked found through logo_LEVEL_INDEX prefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest {
	/// <summary>
	/// Marks logos 0 to count − 1 of a zero-based level as found.
	/// </summary>
	static void Found (int level, int count) {
		for (int i = 0; i < count; i++) {
			PlayerPrefs.SetInt ("logo_" + level + "_" + i, 1);
		}
	}

	static bool Locked (int level) => Get<ClickOnButtonToLevel> ("Level" + level).isLocked;

	[Fact]
	public void LevelOpensAfterTenFoundOrWhereUnlocked () {
		// Ten found in level 0 open the second entry; nine in level 1 leave the third locked.
		Found (0, 10);
		Found (1, 9);
		PlayerPrefs.SetInt ("gamePoints", 30);
		Player.Load ("Select Level");
		Assert.Equal (new[] { false, false, true }, new[] { Locked (1), Locked (2), Locked (3) });
		// Child 3 is Lock, child 4 Coins and child 2 Progress, by the order Scenes adds them.
		Assert.False (Player.Get ("Level2").transform.GetChild (3).gameObject.activeSelf);
		Assert.True (Player.Get ("Level3").transform.GetChild (4).gameObject.activeSelf);
		Assert.Equal ("9/12", Player.Get ("Level2").transform.GetChild (2).GetComponent<Text> ().text);
		Assert.Equal ("30", Get<Text> ("Score").text);
		// An unlock pref for level index 2 opens the third entry without found logos.
		PlayerPrefs.SetInt ("unlocked-level-2", 1);
		Player.Load ("Select Level");
		Assert.False (Locked (3));
	}

	[Fact]
	public void LockedLevelCoinsOpenTheShopBelowFiftyAndThePopUpFromFifty () {
		Player.Load ("Select Level");
		GameObject eventSystem = Player.Get ("EventSystem");
		BoxCollider2D coins = Get<BoxCollider2D> ("Coins");
		Player.Click ("Coins");
		Assert.NotNull (Player.Get ("CoinsShop"));
		// Both are switched off here; the exit is expected to turn them back on.
		eventSystem.SetActive (false);
		coins.enabled = false;
		Player.Click ("exit");
		Assert.Null (Player.Get ("CoinsShop"));
		Assert.True (eventSystem.activeSelf);
		Assert.True (coins.enabled);
		// With 50 coins, a tap on a locked level's coins opens the pop-up, not the shop.
		PlayerPrefs.SetInt ("gamePoints", 50);
		Player.Click ("Coins");
		Assert.Null (Player.Get ("CoinsShop"));
		Assert.NotNull (Player.Get ("ConfirmPopUp"));
	}

	[Fact]
	public void ShopExitOnAGameScreenSwitchesTheGameBackOn () {
		Player.Load ("Select Level");
		Player.Click ("Coins");
		ExitSelectLevelCoinsShop exit = Get<ExitSelectLevelCoinsShop> ("exit");
		// With no event system, the exit is expected to re-enable the game controller.
		exit.eventSystem = null;
		exit.gameController = new GameObject ("Game").AddComponent<GameController> ();
		exit.gameController.setEnabled (false);
		Player.Click ("exit");
		Assert.True (exit.gameController.enabled);
	}

	[Fact]
	public void OpenLevelShowsItsTitleLogosAndFoundMarks () {
		PlayerPrefs.SetInt ("unlocked-level-1", 1);
		PlayerPrefs.SetInt ("logo_1_4", 1);
		Player.Load ("Select Level");
		// The third level is locked, so the tap leaves the scene unchanged.
		Player.Click ("Level3");
		Assert.Equal ("Select Level", Player.scene);
		Player.Click ("Level2");
		Assert.Equal ("level", Player.scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("levelId"));
		Assert.Equal ("Level 2", Get<TextMesh> ("Title").text);
		for (int i = 0; i < 12; i++) {
			GameObject logo = Player.Get ("Logo" + (i + 1));
			// Logos of levelId 1 expect sprites 13 to 24; only logo_1_4 is found, so only the
			// fifth shows its mark.
			Assert.Equal ((13 + i).ToString (), logo.GetComponent<Image> ().sprite.name);
			Assert.Equal (i == 4, logo.transform.GetChild (0).gameObject.activeSelf);
		}
	}
}
