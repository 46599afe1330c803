/*
 * Checks that changed values reach the save file only when Game.SAVE_GAME or SAVE_UPGARDE is
 * raised. It also checks that the HUD shows the save icon and the XP line, and that the money text
 * turns pure red at zero.
 */
using UnityEngine;
using Xunit;

public class SavingTests
{
	[Fact]
	public void RaisedFlagsReachTheSaveFile ()
	{
		using Play play = Play.NewGame ();
		Game.PLAYER_MONEY = 1234;
		Game.PLAYER_XP = 56;
		CarControllerV2.CAR_SPEED = 47;
		play.Host.Frames (5);
		// With no save flag raised the file still holds the new game's 2000.
		Assert.Equal ("2000", play.SavedValues ()["PLAYER_MONEY"]);

		Game.SAVE_GAME = 1;
		Game.SAVE_UPGARDE = 1;
		play.Host.Frames (5);
		var saved = play.SavedValues ();
		Assert.Equal ("1234", saved["PLAYER_MONEY"]);
		Assert.Equal ("56", saved["PLAYER_XP"]);
		Assert.Equal ("47", saved["CAR1_SPEED"]);
		Assert.True (play.Shown ("SAVE_OBJ"));
		// 56 xp at level 1 is shown against the 100 needed.
		Assert.Equal ("LEVEL: 1 ( 56/100 )", play.Text ("PLAYER_XP_OBJ"));
	}

	[Fact]
	public void MoneyTurnsRedAtZeroOrLess ()
	{
		using Play play = Play.NewGame ();
		Assert.Equal ("2000 $", play.Text ("MONEY_PLAYER_OBJ"));
		// The default money text has a red channel of 0.9, compared to three decimals.
		Assert.Equal (0f, play.Find ("MONEY_PLAYER_OBJ").GetComponent<TextMesh> ().color.r - 0.9f, 3);

		Game.PLAYER_MONEY = 0;
		play.Host.Frames (5);
		Color red = play.Find ("MONEY_PLAYER_OBJ").GetComponent<TextMesh> ().color;
		Assert.Equal ((1f, 0f, 0f), (red.r, red.g, red.b));
	}
}
