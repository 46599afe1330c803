/*
 * Starts a game from the menu by hand instead of through Play.NewGame. It checks the values a new
 * game writes, and that the tutorial keeps the HUD hidden and the controls locked until TUT_OK,
 * which also clears NEW_GAME_START.
 */
using UnityEngine;
using Xunit;

public class NewGameTests
{
	[Fact]
	public void NewGameWritesTheNewGameValuesAndHoldsTheTutorialUntilOk ()
	{
		using Play play = new Play ();
		play.Host.Click ("NEW_GAME");
		play.Host.Frames (5);

		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (2000, Game.PLAYER_MONEY);
		Assert.Equal (1, Game.PLAYER_LEVEL);
		Assert.Equal (100, Game.PLAYER_BENZIN);
		Assert.Equal ("CLEAR", Game.WEATHER);
		Assert.InRange (Game.TIME, 8f, 8.01f);
		Assert.Equal ("UAZ 3153 BUYED", Game.CAR1_BUYED);
		Assert.Equal ("UAZ 452 NOT BUYED", Game.CAR2_BUYED);
		// Car 1 starts with speed cap 40, engine 200 and benzin 4.
		Assert.Equal (new[] { 40f, 200f, 4f }, new[] { CarControllerV2.CAR_SPEED, CarControllerV2.CAR_ENGINE, CarControllerV2.CAR_BENZIN });
		Assert.True (play.Shown ("TUT"));
		Assert.False (play.Shown ("GUIS"));
		Assert.Equal (1, CarControllerV2.CAN_CONTROLS);

		play.Host.Frames (60);
		Assert.True (play.Shown ("TUT"));
		play.Host.Click ("TUT_OK");
		play.Host.Frames (2);
		Assert.False (play.Shown ("TUT"));
		Assert.True (play.Shown ("GUIS"));
		Assert.Equal (0, MAINMENU.NEW_GAME_START);
		Assert.Equal (0, CarControllerV2.CAN_CONTROLS);
	}
}
