/*
 * Exercises the settings scene: the sound switch stores soundState, mutes AudioListener, swaps its
 * SoundOn and SoundOff objects, and is reapplied when main loads; Back behaves like the menu
 * buttons; and MovePanel.move keeps depth.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : SceneTest {
	[Fact]
	public void SoundSwitchIsStoredAndAppliedAtTheNextStart () {
		Player.Load ("settings");
		Assert.Equal (3, Get<Renderer> ("RestartLabel").sortingOrder);
		Player.Click ("Sound");
		Assert.Equal (0, PlayerPrefs.GetInt ("soundState", 1));
		Assert.Equal (0f, AudioListener.volume);
		Assert.True (Get<AudioSource> ("SwitchSound").isPlaying);
		Assert.Null (Player.Get ("SoundOn"));
		// Volume is reset by hand so the next check proves that loading main reads the stored
		// soundState of 0 and mutes again.
		AudioListener.volume = 1;
		Player.Load ("main");
		Assert.Equal (0f, AudioListener.volume);
		Player.Load ("settings");
		Assert.NotNull (Player.Get ("SoundOff"));
		Player.Click ("Sound");
		Assert.Equal (1f, AudioListener.volume);
		Assert.NotNull (Player.Get ("SoundOn"));
		Assert.Null (Player.Get ("SoundOff"));
	}

	[Fact]
	public void BackShrinksWithItsSoundAndLoadsMain () {
		Player.Load ("settings");
		GameObject back = Player.Get ("Back");
		back.SendMessage ("OnMouseDown");
		Assert.Equal (0.85f, back.transform.localScale.x, 3);
		Assert.True (Get<AudioSource> ("Backsound").isPlaying);
		back.SendMessage ("OnMouseUp");
		Player.Frame ();
		Assert.Equal ("main", Player.scene);
	}

	[Fact]
	public void MovePanelKeepsTheDepth () {
		MovePanel mover = new GameObject ("Panel").AddComponent<MovePanel> ();
		mover.panel = mover.gameObject;
		// Moving from (1, 2, 5) to (3, 4) must give (3, 4, 5), so x and y are replaced rather than
		// offset.
		mover.transform.position = new Vector3 (1, 2, 5);
		mover.move (new Vector2 (3, 4));
		Vector3 position = mover.transform.position;
		Assert.Equal ((3f, 4f, 5f), (position.x, position.y, position.z));
	}
}
