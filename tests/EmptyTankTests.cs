/*
 * Checks the empty-tank screen. With no fuel it hides the HUD and locks the controls, and its OK
 * button buys 50 units whatever money is left. Draining the tank while driving brings the screen
 * up as well.
 */
using Xunit;

public class EmptyTankTests
{
	[Fact]
	public void AnEmptyTankLocksTheCarUntilOkPaysForFifty ()
	{
		using Play play = Play.Saved ("int PLAYER_BENZIN = 0", "int PLAYER_MONEY = 100");
		Assert.True (play.Shown ("BENZIN_EMPTY"));
		Assert.False (play.Shown ("GUIS"));
		Assert.Equal (1, CarControllerV2.CAN_CONTROLS);
		play.Host.Drive (1, 0);
		play.Host.Frames (30);
		Assert.Equal (0f, CarControllerV2.Speed);

		play.Host.Click ("BENZIN_EMPTY_OK");
		Assert.False (play.Shown ("BENZIN_EMPTY"));
		// OK charges 250 for 50 units even with only 100 in hand, so money ends at 100 - 250 =
		// -150.
		Assert.Equal ((-150, 50), (Game.PLAYER_MONEY, Game.PLAYER_BENZIN));
		play.Host.Frames (30);
		Assert.True (CarControllerV2.Speed > 0f);
	}

	[Fact]
	public void DrivingDryShowsTheScreen ()
	{
		using Play play = Play.Saved ("int PLAYER_BENZIN = 2");
		play.Host.Drive (1, 0);
		play.Host.Frames (1200);
		Assert.Equal (0, Game.PLAYER_BENZIN);
		Assert.True (play.Shown ("BENZIN_EMPTY"));
		Assert.Equal (0f, CarControllerV2.Speed);
	}
}
