/*
 * Checks the gas station window. It opens when the car stops in the trigger with at most 94 fuel,
 * and it locks the controls. Each FILL buys 10 units at the shown price up to a full tank of 100.
 * QUIT closes the window and frees the controls, and the window does not reopen while the car
 * stays. AtStation writes the fuel and money into the save and continues at the station.
 */
using Xunit;

public class GasStationTests
{
	static Play AtStation (int fuel, int money = 2000)
	{
		Play play = Play.Saved ("int PLAYER_BENZIN = " + fuel, "int PLAYER_MONEY = " + money);
		play.Host.Goto ("GAS_STATION");
		play.Host.Frames (3);
		return play;
	}

	[Fact]
	public void FillSellsTenAtTheShownPriceUpToAFullTank ()
	{
		using Play play = AtStation (80);
		Assert.True (play.Shown ("GAS_TRIGGER.WINDOW"));
		Assert.Equal (1, CarControllerV2.CAN_CONTROLS);
		// Number takes the digits after the last dash or colon of the price label.
		int price = play.Number ("GAS_TRIGGER.PRICE");
		Assert.InRange (price, 5, 14);
		Assert.Equal ("GASOLINE: 80 / 100", play.Text ("BENZIN"));

		play.Host.Click ("FILL");
		Assert.Equal ((2000 - price, 90), (Game.PLAYER_MONEY, Game.PLAYER_BENZIN));
		play.Host.Click ("FILL");
		play.Host.Click ("FILL");
		// From 90, the second fill reaches 100 and the third is refused, so only two prices are
		// charged.
		Assert.Equal ((2000 - 2 * price, 100), (Game.PLAYER_MONEY, Game.PLAYER_BENZIN));
		play.Host.Frames (5);
		Assert.Equal ((2000 - 2 * price).ToString (), play.SavedValues ()["PLAYER_MONEY"]);

		play.Host.Click ("GAS_TRIGGER.QUIT");
		Assert.False (play.Shown ("GAS_TRIGGER.WINDOW"));
		Assert.True (play.Shown ("GUIS"));
		Assert.Equal (0, CarControllerV2.CAN_CONTROLS);
		play.Host.Frames (30);
		Assert.False (play.Shown ("GAS_TRIGGER.WINDOW"));
	}

	[Fact]
	public void NoSaleWithoutTheMoney ()
	{
		using Play play = AtStation (50, 4);
		play.Host.Click ("FILL");
		Assert.Equal ((4, 50), (Game.PLAYER_MONEY, Game.PLAYER_BENZIN));
	}

	[Fact]
	public void NoWindowAboveNinetyFourOrWhileMoving ()
	{
		// At 95 fuel the window stays shut.
		using (Play full = AtStation (95))
			Assert.False (full.Shown ("GAS_TRIGGER.WINDOW"));

		using Play play = Play.Saved ("int PLAYER_BENZIN = 50");
		// Driving in at speed passes the station without a window. Going back to the marker,
		// braking and waiting 60 frames brings the car to a stop, and then the window opens.
		play.Host.Drive (1, 0);
		play.Host.Frames (60);
		play.Host.Goto ("GAS_STATION");
		play.Host.Frames (3);
		Assert.False (play.Shown ("GAS_TRIGGER.WINDOW"));
		play.Host.Goto ("GAS_STATION");
		play.Host.Drive (-1, 0);
		play.Host.Frames (30);
		play.Host.Drive (0, 0);
		play.Host.Frames (60);
		Assert.True (play.Shown ("GAS_TRIGGER.WINDOW"));
	}
}
