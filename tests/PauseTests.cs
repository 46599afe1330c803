/*
 * Checks the Escape pause menu. Paused starts a new game, presses Escape, and asserts that the
 * pause screen is up with the HUD hidden and time stopped. RETURN resumes. RESTART reloads level 1
 * with the pause and loading flags cleared. QUIT loads the menu at level 0. Escape does nothing
 * inside a trigger window such as the gas station's.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	static Play Paused ()
	{
		Play play = Play.NewGame ();
		play.Host.Key (KeyCode.Escape);
		play.Host.Frames (1);
		Assert.True (Game.PAUSE_GAME);
		Assert.True (play.Shown ("PAUSE_GUI"));
		Assert.False (play.Shown ("GUIS"));
		Assert.Equal (0f, Time.timeScale);
		return play;
	}

	[Fact]
	public void ReturnResumes ()
	{
		using Play play = Paused ();
		play.Host.Click ("PAUSE_RETURN");
		play.Host.Frames (1);
		Assert.False (Game.PAUSE_GAME);
		Assert.False (play.Shown ("PAUSE_GUI"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void RestartReloadsTheLevel ()
	{
		using Play play = Paused ();
		GameObject world = play.Find ("GAME");
		play.Host.Click ("PAUSE_RESTART");
		play.Host.Frames (1);
		// A reload creates a new GAME object, so it differs from the one found before.
		Assert.NotSame (world, play.Find ("GAME"));
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (Game.PAUSE_GAME);
		Assert.Equal (0, Game.LOADING);
	}

	[Fact]
	public void QuitGoesToTheMenu ()
	{
		using Play play = Paused ();
		play.Host.Click ("PAUSE_QUIT");
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (play.Shown ("NEW_GAME"));
	}

	[Fact]
	public void NoPauseInsideAWindow ()
	{
		using Play play = Play.Saved ("int PLAYER_BENZIN = 50");
		// Fuel 50 is low enough for the station window to open, and that window is what blocks the
		// pause.
		play.Host.Goto ("GAS_STATION");
		play.Host.Frames (3);
		play.Host.Key (KeyCode.Escape);
		Assert.False (Game.PAUSE_GAME);
	}
}
