/*
 * Drives the coins shop through the example player: opens it from the main menu or from a level's
 * coins, taps rows, and checks the saved coins, the score text and which menu taps are live.
 * Purchases go through the billing class here, which pays only where a test sets pays, and the
 * last row runs a video whose result a test can set. The free row's wait follows the LastTime and
 * freeCoinsStep prefs, which tests set directly before a frame.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class CoinsShopTests : SceneTest {
	/// <summary>
	/// The shop's rows carry the clone name that Instantiate gives.
	/// </summary>
	const string Row = "coinsItem(Clone)";
	static readonly string[] menu = { "Play", "Rank", "Settings", "Shop" };

	/// <summary>
	/// Load already wakes the scene; the extra frame runs its FixedUpdate and Update before the
	/// Shop tap.
	/// </summary>
	static void OpenShop () {
		Player.Load ("main");
		Player.Frame ();
		Player.Click ("Shop");
	}

	[Fact]
	public void ShopLaysOutSevenRowsAndTakesTheMenusTaps () {
		// LastTime set to now keeps the free row waiting, so its collider is off and its text
		// counts down.
		PlayerPrefs.SetString ("LastTime", DateTime.Now.ToString ());
		OpenShop ();
		for (int i = 0; i < 7; i++) {
			GameObject row = Player.Get (Row, i + 1);
			coinsItemController item = row.GetComponent<coinsItemController> ();
			// Rows sit 1.2 apart from y 3, e.g. the fifth (i = 4) at −1.8.
			Assert.Equal (3 - 1.2f * i, row.transform.position.y, 3);
			for (int j = 0; j < 7; j++) {
				Assert.Equal (i == j, item.coinsItemImages[j].activeSelf);
				Assert.Equal (i == j, item.coinsItemQuantities[j].activeSelf);
				Assert.Equal (i == j, item.coinsItemPrices[j].activeSelf);
			}
			Assert.Same (row.transform, item.coinsItemImages[i].transform.parent);
			Assert.Equal (3 - 1.2f * i, item.coinsItemPrices[i].transform.position.y, 3);
			// Only the last, free row lacks a separator, and its collider is off during the wait.
			Assert.Equal (i < 6, item.separator.activeSelf);
			Assert.Equal (i < 6, row.GetComponent<BoxCollider2D> ().enabled);
		}
		Assert.StartsWith ("Available in 0", Get<coinsItemController> (Row, 7).timeText.text);
		// While the shop is open the four menu colliders are off; exit turns them back on.
		Assert.All (menu, name => Assert.False (Get<Collider2D> (name).enabled));
		Player.Click ("exit");
		Assert.Null (Player.Get (Row));
		Assert.All (menu, name => Assert.True (Get<Collider2D> (name).enabled));
	}

	[Fact]
	public void PaidPacksAreConsumedAndAddTheirCoins () {
		// Purchases now succeed in the billing class.
		AndroidInAppPurchaseManager.pays = true;
		Player.Load ("Select Level");
		Player.Click ("Coins");
		Player.Click (Row, 1);
		// The first pack also sets no_ads and closes the shop.
		Assert.Equal (400, PlayerPrefs.GetInt ("gamePoints"));
		Assert.Equal (1, PlayerPrefs.GetInt ("no_ads"));
		Assert.Equal ("400", Get<Text> ("Score").text);
		Assert.Null (Player.Get ("CoinsShop"));
		// Coins of packs 2 to 6; each is tapped in a freshly loaded main menu.
		int[] coins = { 1000, 2500, 7000, 15000, 35000 };
		for (int i = 0; i < 5; i++) {
			int before = PlayerPrefs.GetInt ("gamePoints");
			OpenShop ();
			Player.Click (Row, i + 2);
			Assert.Equal (before + coins[i], PlayerPrefs.GetInt ("gamePoints"));
			Assert.True (Get<Collider2D> ("Play").enabled);
		}
	}

	[Fact]
	public void UnpaidPurchaseAddsNoCoins () {
		OpenShop ();
		Player.Click (Row, 3);
		Assert.Equal (0, PlayerPrefs.GetInt ("gamePoints"));
		Assert.Equal (0, PlayerPrefs.GetInt ("no_ads"));
	}

	[Theory]
	[InlineData (1, true)]
	[InlineData (0, false)]
	public void PressedRowIsDarkenedAndSoundsWhereSoundIsOn (int soundState, bool sounds) {
		PlayerPrefs.SetInt ("soundState", soundState);
		OpenShop ();
		GameObject row = Player.Get (Row, 2);
		onCoinsItemClick click = row.GetComponent<onCoinsItemClick> ();
		row.SendMessage ("OnMouseDown");
		Assert.True (click.darkCover.activeSelf);
		Assert.Same (row.transform, click.darkCover.transform.parent);
		// soundState 0 mutes the press, so no sound plays.
		Assert.Equal (sounds, click.clickSound.isPlaying);
		row.SendMessage ("OnMouseUp");
		Assert.False (click.darkCover.activeSelf);
	}

	[Fact]
	public void FinishedVideoAddsEightyCoinsThenWaits () {
		Player.Load ("Select Level");
		Player.Click ("Coins");
		// The seventh row is the video; a finished one gives 80 coins and moves freeCoinsStep to
		// 1.
		Player.Click (Row, 7);
		Assert.Equal (80, PlayerPrefs.GetInt ("gamePoints"));
		Assert.Equal ("80", Get<Text> ("Score").text);
		Assert.Equal (1, PlayerPrefs.GetInt ("freeCoinsStep"));
		OpenShop ();
		Assert.False (Get<BoxCollider2D> (Row, 7).enabled);
		Assert.StartsWith ("Available in 00 : 5", Get<coinsItemController> (Row, 7).timeText.text);
		// Moving LastTime a minute back ends the wait at step 1, so one frame turns the row on and
		// clears its text.
		PlayerPrefs.SetString ("LastTime", DateTime.Now.AddMinutes (-1).ToString ());
		Player.Frame ();
		Assert.True (Get<BoxCollider2D> (Row, 7).enabled);
		Assert.Equal ("", Get<coinsItemController> (Row, 7).timeText.text);
	}

	[Theory]
	[InlineData (ShowResult.Skipped)]
	[InlineData (ShowResult.Failed)]
	public void VideoNotFinishedAddsNothing (ShowResult result) {
		Advertisement.result = result;
		OpenShop ();
		Player.Click (Row, 7);
		Assert.Equal (0, PlayerPrefs.GetInt ("gamePoints"));
		Assert.Equal (1, PlayerPrefs.GetInt ("freeCoinsStep"));
	}

	[Fact]
	public void DelayGrowsWithTheFreeCoinsStep () {
		OpenShop ();
		// Pairs of step and delay in minutes; with 30 seconds gone the text shows minutes − 1
		// whole minutes, e.g. step 5 gives "Available in 04 : ".
		foreach ((int step, int minutes) in new[] { (0, 1), (2, 1), (3, 2), (4, 2), (5, 5), (6, 5), (7, 7), (8, 7), (9, 10) }) {
			PlayerPrefs.SetInt ("freeCoinsStep", step);
			PlayerPrefs.SetString ("LastTime", DateTime.Now.AddSeconds (-30).ToString ());
			Player.Frame ();
			Assert.StartsWith ("Available in " + (minutes - 1).ToString ().PadLeft (2, '0') + " : ", Get<coinsItemController> (Row, 7).timeText.text);
		}
	}
}
