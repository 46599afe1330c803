/*
 * Opening the full map through FULLMA hides the HUD and pedals and sets timeScale to 0, so the car
 * stays put. MAP2 closes the map and restores the HUD and time, and the car moves on.
 */
using UnityEngine;
using Xunit;

public class FullMapTests
{
	[Fact]
	public void TheMapPausesAndHidesTheHudUntilClosed ()
	{
		using Play play = Play.NewGame ();
		play.Host.Drive (1, 0);
		play.Host.Click ("FULLMA");
		play.Host.Frames (5);
		Assert.True (FULLMA.fullmap);
		Assert.True (play.Shown ("MAP"));
		Assert.False (play.Shown ("GUIS"));
		Assert.False (play.Shown ("PEDALI"));
		Assert.Equal (0f, Time.timeScale);
		float z = play.Find ("car1").transform.position.z;
		play.Host.Frames (60);
		Assert.Equal (z, play.Find ("car1").transform.position.z);

		play.Host.Click ("MAP2");
		Assert.False (play.Shown ("MAP"));
		Assert.True (play.Shown ("GUIS"));
		play.Host.Frames (5);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (play.Find ("car1").transform.position.z > z);
	}
}
