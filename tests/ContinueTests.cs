/*
 * Tests the CONTINUE path of the menu. A saved game restores the Game statics, shows only the
 * selected car and points the follow camera at it. With no save, it starts a new game instead.
 */
using UnityEngine;
using Xunit;

public class ContinueTests
{
	[Fact]
	public void ContinueLoadsTheSavedGameAndShowsTheSelectedCar ()
	{
		using Play play = Play.Saved ("int PLAYER_MONEY = 5432", "int PLAYER_XP = 17", "int PLAYER_LEVEL = 3", "int PLAYER_BENZIN = 61",
			"string PLAYER_WEATHER = FOG", "float PLAYER_TIME = 21", "int CAR_SELECT = 2", "string CAR2 = UAZ 452 BUYED", "float CAR2_SPEED = 50");

		Assert.Equal (new[] { 5432, 17, 3, 61 }, new[] { Game.PLAYER_MONEY, Game.PLAYER_XP, Game.PLAYER_LEVEL, Game.PLAYER_BENZIN });
		Assert.Equal ("FOG", Game.WEATHER);
		// A small range above the saved 21 is accepted here instead of exact equality.
		Assert.InRange (Game.TIME, 21f, 21.01f);
		Assert.Equal ("UAZ 452 BUYED", Game.CAR2_BUYED);
		Assert.Equal (50f, CarControllerV2.CAR_SPEED);
		Assert.True (play.Shown ("car2"));
		Assert.False (play.Shown ("car1"));
		// The follow camera targets the selected car, car2.
		Assert.Same (play.Find ("car2").transform, play.Find ("MAIN_CAMERA").GetComponent<SmoothFollow> ().target);
		Assert.False (play.Shown ("TUT"));
	}

	[Fact]
	public void ContinueWithoutASaveStartsANewGame ()
	{
		using Play play = new Play ();
		// No save file exists here, so the click yields new-game defaults: 2000 money,
		// NEW_GAME_START 1 and the TUT tutorial shown.
		play.Host.Click ("CONTINUE");
		play.Host.Frames (5);

		Assert.Equal (2000, Game.PLAYER_MONEY);
		Assert.Equal (1, MAINMENU.NEW_GAME_START);
		Assert.True (play.Shown ("TUT"));
	}
}
