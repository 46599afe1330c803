/*
 * Enters the garage trigger and uses its two panels. The car list is stepped with LEFT and RIGHT
 * and buys or selects cars, and quitting reloads the level with the chosen car. The upgrade panel
 * raises speed, engine and benzin for set prices up to caps and saves them. InGarage wraps
 * Play.Saved so each test starts from chosen save lines with the garage window open. Red reads a
 * sprite's green channel, which these tests expect to be 0 on a button that cannot be used and 1
 * on one that can.
 */
using UnityEngine;
using Xunit;

public class GarageTests
{
	/// <summary>
	/// Asserting the window here makes a trigger that stops firing fail at once instead of at a
	/// later click.
	/// </summary>
	static Play InGarage (params string[] save)
	{
		Play play = Play.Saved (save);
		play.Host.Goto ("GARAGE");
		play.Host.Frames (3);
		Assert.True (play.Shown ("GARAGE_MODE.WINDOW"));
		return play;
	}

	static float Red (Play play, string name)
	{
		return play.Find (name).GetComponent<SpriteRenderer> ().color.g;
	}

	[Fact]
	public void BuyingTakesThePriceAndNeedsIt ()
	{
		using (Play poor = InGarage ()) {
			// One step right shows the UAZ 452 at 2500. With the new game's 2000 the buy button
			// has no green and the click changes nothing.
			poor.Host.Click ("RIGHT");
			poor.Host.Frames (1);
			Assert.Equal ("COST: 2500 $", poor.Text ("COST_NAME"));
			Assert.Equal (0f, Red (poor, "BUY_BUTTOn"));
			poor.Host.Click ("BUY_BUTTOn");
			poor.Host.Frames (1);
			Assert.Equal ("UAZ 452 NOT BUYED", Game.CAR2_BUYED);
			Assert.Equal (2000, Game.PLAYER_MONEY);
		}

		using Play play = InGarage ("int PLAYER_MONEY = 2500");
		play.Host.Click ("RIGHT");
		play.Host.Frames (1);
		play.Host.Click ("BUY_BUTTOn");
		play.Host.Frames (1);
		Assert.Equal ("UAZ 452 BUYED", Game.CAR2_BUYED);
		// Buying spends the whole 2500 and makes car 2 current at once.
		Assert.Equal ((0, 2), (Game.PLAYER_MONEY, Game.CURRENT_CAR));
		play.Host.Frames (2);
		// A couple of frames later the owned car shows CURRENT instead of the buy button.
		Assert.False (play.Shown ("BUY_BUTTOn"));
		Assert.True (play.Shown ("CURRENT"));
	}

	[Fact]
	public void QuitWithANewCarReloadsWithItBoughtAndSaved ()
	{
		using Play play = InGarage ("int PLAYER_MONEY = 3000");
		play.Host.Click ("RIGHT");
		play.Host.Frames (1);
		play.Host.Click ("BUY_BUTTOn");
		play.Host.Frames (1);
		// Buying with 3000 leaves 500. Quitting then reloads the level with car2 driven out, and
		// CAR_SELECT is saved as 2.
		play.Host.Frames (10);
		GameObject world = play.Find ("GAME");
		play.Host.Click ("GARAGE_MODE.QUIT");
		play.Host.Frames (10);

		// A reload creates a new GAME object, so the reference taken before quitting no longer
		// matches.
		Assert.NotSame (world, play.Find ("GAME"));
		Assert.True (play.Shown ("car2"));
		Assert.False (play.Shown ("car1"));
		Assert.Equal ((2, 500), (Game.CAR_SELECT, Game.PLAYER_MONEY));
		Assert.Equal ("UAZ 452 BUYED", Game.CAR2_BUYED);
		Assert.Equal ("2", play.SavedValues ()["CAR_SELECT"]);
	}

	[Fact]
	public void AnOwnedCarIsMadeCurrent ()
	{
		using Play play = InGarage ("string CAR3 = UAZ 451DM BUYED");
		play.Host.Click ("RIGHT");
		play.Host.Frames (1);
		Assert.False (play.Shown ("SELECT_CURRENT"));
		play.Host.Click ("RIGHT");
		play.Host.Frames (1);
		Assert.True (play.Shown ("SELECT_CURRENT"));
		play.Host.Click ("SELECT_CURRENT");
		Assert.Equal (3, Game.CURRENT_CAR);
		// Two steps left return to car 1, which the new game owns.
		play.Host.Click ("LEFT");
		play.Host.Frames (1);
		play.Host.Click ("LEFT");
		play.Host.Frames (1);
		play.Host.Click ("SELECT_CURRENT");
		Assert.Equal (1, Game.CURRENT_CAR);
	}

	[Fact]
	public void ACarMadeCurrentIsDrivenOutAfterTheUpgradePanel ()
	{
		using Play play = InGarage ("string CAR3 = UAZ 451DM BUYED");
		play.Host.Click ("RIGHT");
		play.Host.Frames (1);
		play.Host.Click ("RIGHT");
		play.Host.Frames (1);
		play.Host.Click ("SELECT_CURRENT");
		play.Host.Frames (1);
		play.Host.Click ("UPGRADE_BUTTOn");
		play.Host.Frames (5);
		// The first QUIT closes the upgrade panel and the second closes the garage, so both are
		// needed before the level reloads with car3.
		play.Host.Click ("GARAGE_MODE.QUIT");
		play.Host.Click ("GARAGE_MODE.QUIT");
		play.Host.Frames (10);
		Assert.True (play.Shown ("car3"));
		Assert.False (play.Shown ("car1"));
		Assert.Equal ("3", play.SavedValues ()["CAR_SELECT"]);
	}

	[Fact]
	public void UpgradesCostTheirPricesFromThePriceUp ()
	{
		using Play play = InGarage ("int PLAYER_MONEY = 120");
		play.Host.Click ("UPGRADE_BUTTOn");
		play.Host.Frames (1);
		Assert.Equal (1f, Red (play, "SPEED_UPGARDE"));
		Assert.Equal (0f, Red (play, "ENGINE_UPGARDE"));
		play.Host.Click ("ENGINE_UPGARDE");
		Assert.Equal (200f, CarControllerV2.CAR_ENGINE);

		Game.PLAYER_MONEY = 100;
		play.Host.Click ("SPEED_UPGARDE");
		play.Host.Frames (1);
		// The speed upgrade costs 100 and adds 1: speed 40 -> 41, money 100 -> 0. A second click
		// with no money changes nothing.
		Assert.Equal ((0, 41f), (Game.PLAYER_MONEY, CarControllerV2.CAR_SPEED));
		Assert.Equal (0f, Red (play, "SPEED_UPGARDE"));
		play.Host.Click ("SPEED_UPGARDE");
		play.Host.Frames (1);
		Assert.Equal (41f, CarControllerV2.CAR_SPEED);

		// With 400 money, the engine step (+10, 200 -> 210) and the benzin step (+1, 4 -> 5)
		// together take all 400.
		Game.PLAYER_MONEY = 400;
		play.Host.Click ("ENGINE_UPGARDE");
		play.Host.Click ("BENZIN_UPGARDE");
		play.Host.Frames (1);
		Assert.Equal ((0, 210f, 5f), (Game.PLAYER_MONEY, CarControllerV2.CAR_ENGINE, CarControllerV2.CAR_BENZIN));
		play.Host.Frames (5);
		Assert.Equal ("115 LITRES  [ COST: 250 $ ]", play.Text ("BENZIN_TEZT"));
		var saved = play.SavedValues ();
		// SavedValues quits the host before reading, so these checks show the upgrades were
		// already written under car 1's keys.
		Assert.Equal (("41", "210", "5"), (saved["CAR1_SPEED"], saved["CAR1_ENGINE"], saved["CAR1_BENZIN"]));
	}

	[Fact]
	public void UpgradesStopAtTheirCaps ()
	{
		using Play play = InGarage ("int PLAYER_MONEY = 5000", "float CAR1_SPEED = 64", "float CAR1_ENGINE = 290", "float CAR1_BENZIN = 9");
		play.Host.Click ("UPGRADE_BUTTOn");
		play.Host.Frames (5);
		play.Host.Click ("SPEED_UPGARDE");
		play.Host.Frames (1);
		play.Host.Click ("ENGINE_UPGARDE");
		play.Host.Click ("BENZIN_UPGARDE");
		play.Host.Frames (1);
		Assert.Equal ((65f, 300f, 10f), (CarControllerV2.CAR_SPEED, CarControllerV2.CAR_ENGINE, CarControllerV2.CAR_BENZIN));
		Assert.False (play.Shown ("SPEED_UPGARDE") || play.Shown ("ENGINE_UPGARDE") || play.Shown ("BENZIN_UPGARDE"));
		// The three final steps together cost 500, and each button hides once its cap is reached.
		Assert.Equal (5000 - 500, Game.PLAYER_MONEY);

		// QUIT backs out one level at a time: first the upgrade panel, then the garage window,
		// which clears IN_GARAGE.
		play.Host.Click ("GARAGE_MODE.QUIT");
		Assert.False (play.Shown ("UPGRADE_win"));
		Assert.True (play.Shown ("GARAGE_MODE.WINDOW"));
		play.Host.Click ("GARAGE_MODE.QUIT");
		Assert.False (play.Shown ("GARAGE_MODE.WINDOW"));
		Assert.Equal (0, Game.IN_GARAGE);
	}
}
