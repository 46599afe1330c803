using Xunit;

public class LightsTests
{
	[Fact]
	public void LightsAreOnAtNightAndOffByDay ()
	{
		using (Play day = Play.NewGame ()) {
			day.Host.Frames (1000);
			Assert.False (day.Shown ("Street_light.light"));
			Assert.False (day.Shown ("koster_control.light"));
		}

		using Play night = Play.Saved ("float PLAYER_TIME = 22");
		night.Host.Frames (1000);
		Assert.True (night.Shown ("Street_light.light"));
		Assert.True (night.Shown ("koster_control.light"));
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
