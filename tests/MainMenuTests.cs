/*
 * Loads the main scene through Player and checks two things: the shop stays untappable and dimmed
 * (red channel 0.5) until one frame initializes billing, and each menu button shrinks to 0.85
 * while pressed and loads its scene only after a frame.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest {
	[Fact]
	public void ShopTakesTapsOnceTheStoreIsReady () {
		Player.Load ("main");
		Assert.False (Get<Collider2D> ("Shop").enabled);
		Assert.Equal (0.5f, Get<SpriteRenderer> ("ShopIcon").color.r);
		Player.Frame ();
		Assert.True (InappController.isInited);
		Assert.True (Get<Collider2D> ("Shop").enabled);
		Assert.Equal (1f, Get<SpriteRenderer> ("ShopIcon").color.r);
	}

	[Theory]
	[InlineData ("Play", true, "Select Level")]
	[InlineData ("Settings", true, "settings")]
	[InlineData ("Rank", false, "main")]
	public void ButtonShrinksWhilePressedAndLoadsItsScene (string name, bool sound, string scene) {
		Player.Load ("main");
		GameObject button = Player.Get (name);
		button.SendMessage ("OnMouseDown");
		Assert.Equal (0.85f, button.transform.localScale.x, 3);
		Assert.Equal (sound, Get<AudioSource> ("Click").isPlaying);
		button.SendMessage ("OnMouseUp");
		Assert.Equal (1f, button.transform.localScale.x, 3);
		Player.Frame ();
		Assert.Equal (scene, Player.scene);
	}
}
