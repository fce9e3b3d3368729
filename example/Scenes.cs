// The game's scenes, built as their scene files would hold them: only the objects, components and field values that
// the scripts use.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Indexed by part: entry i labels the i-th of the seven parts that Hidden makes, so both
	/// arrays need at least seven entries.
	/// </summary>
	static readonly string[] quantities = { "400", "1000", "2500", "7000", "15000", "35000", "80" };
	static readonly string[] prices = { "$0.99", "$1.99", "$3.99", "$9.99", "$19.99", "$39.99", "free" };

	/// <summary>
	/// A name not listed builds nothing, so the player shows an empty scene.
	/// </summary>
	public static void Build (string name) {
		switch (name) {
		case "main": MainMenu (); break;
		case "Select Level": SelectLevel (); break;
		case "level": Level (); break;
		case "settings": Settings (); break;
		}
	}

	/// <summary>
	/// The object starts at the world origin and the parent setter keeps that world position, so a
	/// child added under a moved parent gets the opposite offset as its local position, e.g. local
	/// y −3 under the row at y 3.
	/// </summary>
	static GameObject Add (string name, GameObject parent = null) {
		var gameObject = new GameObject (name);
		gameObject.transform.parent = parent?.transform;
		return gameObject;
	}

	static T Add<T> (string name, GameObject parent = null) where T : Component, new () => Add (name, parent).AddComponent<T> ();

	/// <summary>
	/// The bare Renderer gives the label a sortingOrder, which Screen prints when above 0.
	/// </summary>
	static TextMesh Label (string name, GameObject parent, string text) {
		TextMesh label = Add<TextMesh> (name, parent);
		label.text = text;
		label.gameObject.AddComponent<Renderer> ();
		return label;
	}

	/// <summary>
	/// Makes parts 0 to 6 in index order and deactivates each after make returns it.
	/// </summary>
	static GameObject[] Hidden (Func<int, GameObject> make) => Enumerable.Range (0, 7).Select (i => {
		GameObject part = make (i);
		part.SetActive (false);
		return part;
	}).ToArray ();

	static void MainMenu () {
		// Creation order sets the order in which the player sends messages and in which Get counts
		// objects of one name.
		GameObject main = Add ("Main"), play = Add ("Play"), rank = Add ("Rank"), settings = Add ("Settings"), shop = Add ("Shop");
		Add<SpriteRenderer> ("ShopIcon", shop).color = new Color (0.5f, 0.5f, 0.5f, 1);
		AudioSource click = Add<AudioSource> ("Click");
		GameObject coinsShop = CoinsShop (out GameObject exit);

		main.AddComponent<MainController> ().shopButton = shop;
		main.AddComponent<SoundController> ();
		play.AddComponent<BoxCollider2D> ();
		ClickOnPlay onPlay = play.AddComponent<ClickOnPlay> ();
		onPlay.button = play;
		onPlay.soundClick = click;
		rank.AddComponent<CircleCollider2D> ();
		rank.AddComponent<ClickOnRank> ().button = rank;
		settings.AddComponent<CircleCollider2D> ();
		ClickOnSettings onSettings = settings.AddComponent<ClickOnSettings> ();
		onSettings.button = settings;
		onSettings.soundClick = click;
		// Shop's collider starts disabled, so a tap on it only prints the no-tap line until a
		// script enables it.
		shop.AddComponent<CircleCollider2D> ().enabled = false;
		ClickOnShop onShop = shop.AddComponent<ClickOnShop> ();
		exitCoinsShop onExit = exit.AddComponent<exitCoinsShop> ();
		// The shop's open and exit handlers share the same four menu objects and the same shop.
		onShop.shopButton = onExit.shopButton = shop;
		onShop.playButton = onExit.playButton = play;
		onShop.rankButton = onExit.rankButton = rank;
		onShop.settingsButton = onExit.settingsButton = settings;
		onShop.coinsShop = onExit.coinsShop = coinsShop;
		onShop.soundClick = click;
		onExit.exitButton = exit;
	}

	// the coins shop, inactive until opened, with its reference row and its "exit"
	static GameObject CoinsShop (out GameObject exit) {
		GameObject shop = Add ("CoinsShop");
		coinsShopController controller = shop.AddComponent<coinsShopController> ();
		controller.coinsShopTitle = Label ("Title", shop, "Coins shop");
		controller.coinsShopTitle2 = Label ("Subtitle", shop, "Buy coins or watch a video");
		// Seven rows 1.2 apart; tests expect row i (from 0) at y 3 − 1.2·i, starting from the
		// reference row's y of 3 set below, e.g. the fourth at −0.6.
		controller.coinsItemNumber = 7;
		controller.coinsItemOffset = 1.2f;
		controller.coinsItemImageCoinsOffset = 2f;

		GameObject row = controller.coinsItemReference = Add ("coinsItem", shop);
		row.transform.position = new Vector3 (0, 3, 0);
		row.AddComponent<BoxCollider2D> ();
		coinsItemController item = row.AddComponent<coinsItemController> ();
		// Every row carries all seven images, quantities and prices, hidden; tests expect only the
		// i-th of each shown on row i.
		item.coinsItemImages = Hidden (i => Add<SpriteRenderer> ("CoinsImage" + (i + 1), row).gameObject);
		item.coinsItemQuantities = Hidden (i => Label ("Quantity" + (i + 1), row, quantities[i]).gameObject);
		item.coinsItemPrices = Hidden (i => Label ("Price" + (i + 1), row, prices[i]).gameObject);
		item.separator = Add<SpriteRenderer> ("Separator", row).gameObject;
		// The time label stays inactive until shown and sits 0.4 below the row.
		item.timeText = Label ("Time", row, "");
		item.timeText.transform.position = new Vector3 (0, 2.6f, 0);
		item.timeText.gameObject.SetActive (false);
		onCoinsItemClick onClick = row.AddComponent<onCoinsItemClick> ();
		SpriteRenderer cover = Add<SpriteRenderer> ("DarkCover", row);
		cover.color = new Color (0, 0, 0, 0.5f);
		onClick.darkCover = cover.gameObject;
		// The half-transparent black cover is hidden until a press.
		onClick.darkCover.SetActive (false);
		onClick.clickSound = Add<AudioSource> ("CoinsSound", row);
		row.AddComponent<UnityAdsController> ();
		// The reference row stays inactive, so it takes no messages from the player and Get skips
		// it.
		row.SetActive (false);

		// The exit is a child of the shop, so it hides with it; each caller attaches its own exit
		// handler.
		exit = Add ("exit", shop);
		exit.AddComponent<BoxCollider2D> ();
		shop.SetActive (false);
		return shop;
	}

	/// <summary>
	/// Adds the Back button with its handler and returns a separate top-level sound object, which
	/// Select Level hands to its shop's exit.
	/// </summary>
	static AudioSource Back () {
		GameObject back = Add ("Back");
		back.AddComponent<BoxCollider2D> ();
		back.AddComponent<onClickBack> ();
		return Add<AudioSource> ("Backsound");
	}

	static void SelectLevel () {
		SelectLevelController controller = Add<SelectLevelController> ("SelectLevel");
		controller.content = Add ("Content");
		var coins = new manageCoinsLevelCollider[3];
		for (int i = 0; i < 3; i++) {
			// The child order Name, Picture, Progress, Lock, Coins, Price is read by GetChild
			// index (tests use 2, 3 and 4), so inserting a child shifts those indices.
			GameObject level = Add ("Level" + (i + 1), controller.content);
			level.AddComponent<Image> ();
			ClickOnButtonToLevel onLevel = level.AddComponent<ClickOnButtonToLevel> ();
			// Zero-based: the second entry stores levelId 1.
			onLevel.level = i;
			// The entries have no collider, so Player.Click reaches the handler through this
			// Button listener.
			level.AddComponent<Button> ().onClick.AddListener (onLevel.onClick);
			Add<Text> ("Name", level).text = "Level " + (i + 1);
			Add<Image> ("Picture", level);
			Add<Text> ("Progress", level);
			Add<Image> ("Lock", level);
			coins[i] = Add<manageCoinsLevelCollider> ("Coins", level);
			coins[i].gameObject.AddComponent<BoxCollider2D> ();
			Add<Text> ("Price", level).text = "50";
		}
		controller.score = Add<Text> ("Score");
		// The bar writes into the same Score text that the controller holds.
		Add<BarController> ("Bar").score = controller.score;
		GameObject eventSystem = Add ("EventSystem");
		GameObject popUp = Add ("ConfirmPopUp");
		popUp.AddComponent<Text> ().text = "Unlock this level for 50 coins?";
		popUp.SetActive (false);
		AudioSource backsound = Back ();

		GameObject shop = CoinsShop (out GameObject exit);
		confirmPopUpController popUpController = popUp.AddComponent<confirmPopUpController> ();
		// Every coins handler shares the one shop, pop-up and pop-up controller.
		foreach (manageCoinsLevelCollider coin in coins) {
			coin.coinsShop = shop;
			coin.confirmPopUp = popUp;
			coin.popUpController = popUpController;
		}
		ExitSelectLevelCoinsShop onExit = exit.AddComponent<ExitSelectLevelCoinsShop> ();
		onExit.soundClick = backsound;
		onExit.coinsShop = shop;
		onExit.exitButton = exit;
		onExit.eventSystem = eventSystem;
		// The exit holds the three coins colliders in level order.
		onExit.colliders = coins.Select (c => c.GetComponent<BoxCollider2D> ()).ToArray ();
	}

	static void Level () {
		LevelNameController names = Add<LevelNameController> ("LevelName");
		LevelController controller = Add<LevelController> ("Level");
		controller.nameController = names;
		controller.content = Add ("Content");
		controller.title = Label ("Title", null, "");
		// Twelve logos, each with a Found child at index 0 that tests read as the found mark.
		for (int i = 0; i < 12; i++) {
			GameObject logo = Add ("Logo" + (i + 1), controller.content);
			logo.AddComponent<Button> ();
			logo.AddComponent<Image> ();
			Add<Image> ("Found", logo);
		}
		Back ();
	}

	/// <summary>
	/// The labels are children of the Settings object; the Sound toggle holds two sprite objects
	/// and its own switch sound.
	/// </summary>
	static void Settings () {
		settingsController controller = Add<settingsController> ("Settings");
		controller.gameObject.AddComponent<SoundController> ();
		controller.title = Label ("Title", controller.gameObject, "Settings");
		controller.soundLabel = Label ("SoundLabel", controller.gameObject, "Sound");
		controller.shareLabel = Label ("ShareLabel", controller.gameObject, "Share");
		controller.rateUsLabel = Label ("RateUsLabel", controller.gameObject, "Rate us");
		controller.restartLabel = Label ("RestartLabel", controller.gameObject, "Restart");
		onClickSound onSound = Add<onClickSound> ("Sound");
		onSound.gameObject.AddComponent<BoxCollider2D> ();
		onSound.soundOn = Add<SpriteRenderer> ("SoundOn", onSound.gameObject).gameObject;
		onSound.soundOff = Add<SpriteRenderer> ("SoundOff", onSound.gameObject).gameObject;
		onSound.soundClick = Add<AudioSource> ("SwitchSound", onSound.gameObject);
		Back ();
	}
}
