/*
 * Checks the day-night lights. The street light and the campfire stay off by day. The street light
 * comes on once the clock passes nineteen, and the campfire does too once any rain is over. A
 * knocked-over street light stays dark, and rain keeps the fire dark at night.
 */
using Xunit;

public class LightsTests
{
	[Fact]
	public void LightsAreOffByDayAndComeOnWhenTheClockPassesNineteen ()
	{
		using Play play = Play.NewGame ();
		play.Host.Frames (1000);
		Assert.False (play.Shown ("Street_light.light"));
		Assert.False (play.Shown ("koster_control.light"));

		// A new game starts at 8, and 11 * 3600 frames bring the clock to between 19 and 19.5, one
		// clock hour per 3600 frames.
		play.Host.Frames (11 * 3600);
		Assert.InRange (Game.TIME, 19f, 19.5f);
		Assert.True (Game.NIGHT);
		Assert.True (play.Shown ("Street_light.light"));
		// Rain keeps the fire dark, and the weather that follows rain lasts minutes.
		while (Game.WEATHER == "RAIN")
			play.Host.Frames (600);
		play.Host.Frames (600);
		Assert.True (play.Shown ("koster_control.light"));
	}

	[Fact]
	public void AKnockedOverLightStaysDark ()
	{
		using Play play = Play.Saved ("float PLAYER_TIME = 3");
		play.Host.Frames (350);
		Assert.True (play.Shown ("Street_light.light"));
		play.Host.Goto ("STREET_LIGHT");
		play.Host.Frames (2);
		Assert.False (play.Shown ("Street_light.light"));
		// The hit turns the pole into a rigid body of mass 250.
		Assert.Equal (250f, play.Find ("STREET_LIGHT").rigidbody.mass);
		play.Host.Frames (1000);
		Assert.False (play.Shown ("Street_light.light"));
	}

	[Fact]
	public void TheFireStaysDarkInRain ()
	{
		using Play play = Play.Saved ("float PLAYER_TIME = 22", "string PLAYER_WEATHER = RAIN");
		play.Host.Frames (1000);
		Assert.False (play.Shown ("koster_control.light"));
		Assert.True (play.Shown ("Street_light.light"));
	}
}
