/*
 * Checks the rest stop. Once alertness has dropped, driving to REST_STOP opens a window where
 * SLEEP pays the listed price and restores alertness to 100. QUIT closes the window without
 * paying, and a fully alert driver gets no window.
 */
using Xunit;

public class RestStopTests
{
	static Play TiredAtRestStop ()
	{
		Play play = Play.NewGame ();
		// 3 * 6 * 60 + 10 frames cover three six-second drops, 100 -> 97, with 10 frames to spare.
		play.Host.Frames (3 * 6 * 60 + 10);
		Assert.Equal (97, Game.PLAYER_EYE);
		play.Host.Goto ("REST_STOP");
		play.Host.Frames (3);
		return play;
	}

	[Fact]
	public void SleepTakesThePriceAndRestoresAlertness ()
	{
		using Play play = TiredAtRestStop ();
		Assert.True (play.Shown ("SLEEP_TRIGGER.WINDOW"));
		int price = play.Number ("SLEEP_TRIGGER.PRICE");
		Assert.InRange (price, 50, 99);

		play.Host.Click ("SLEEP");
		Assert.Equal ((2000 - price, 100), (Game.PLAYER_MONEY, Game.PLAYER_EYE));
		Assert.False (play.Shown ("SLEEP_TRIGGER.WINDOW"));
		Assert.Equal (0, CarControllerV2.CAN_CONTROLS);
	}

	[Fact]
	public void QuitClosesWithoutPaying ()
	{
		using Play play = TiredAtRestStop ();
		play.Host.Click ("SLEEP_TRIGGER.QUIT");
		Assert.False (play.Shown ("SLEEP_TRIGGER.WINDOW"));
		Assert.Equal ((2000, 97), (Game.PLAYER_MONEY, Game.PLAYER_EYE));
	}

	[Fact]
	public void NoWindowWhileAlert ()
	{
		using Play play = Play.NewGame ();
		play.Host.Goto ("REST_STOP");
		play.Host.Frames (60);
		Assert.False (play.Shown ("SLEEP_TRIGGER.WINDOW"));
	}
}
