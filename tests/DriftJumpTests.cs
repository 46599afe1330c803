/*
 * Checks drift and jump rewards. A drift sets CarControllerV2.DRIFTING and, after enough drifting,
 * shows DRIFT_GUI with pending money and xp, which reach Game only when the drift ends. Hitting
 * the ramp fast enough slows time to 0.3 and blurs the camera, and the jump pays once it ends.
 */
using UnityEngine;
using Xunit;

public class DriftJumpTests
{
	[Fact]
	public void ADriftPaysWhenItEnds ()
	{
		using Play play = Play.NewGame ();
		play.Host.Drive (1, 0);
		play.Host.Frames (120);
		play.Host.Drive (1, 1);
		play.Host.Frames (1);
		Assert.Equal (1, CarControllerV2.DRIFTING);
		play.Host.Frames (10);
		Assert.False (play.Shown ("DRIFT_GUI"));
		play.Host.Frames (169);
		Assert.True (play.Shown ("DRIFT_GUI"));
		// These amounts are still pending, so money stays at 2000 until the drift ends.
		Assert.Equal ("+ 19 $", play.Text ("DRIFT_TEXT1"));
		Assert.Equal ("+ 11 xp", play.Text ("DRIFT_TEXT2"));
		Assert.Equal (2000, Game.PLAYER_MONEY);

		play.Host.Drive (1, 0);
		play.Host.Frames (2);
		Assert.Equal (0, CarControllerV2.DRIFTING);
		// Ending the drift adds the shown amounts: 2000 + 19 = 2019 money and 11 xp.
		Assert.Equal ((2019, 11), (Game.PLAYER_MONEY, Game.PLAYER_XP));
		play.Host.Frames (120);
		Assert.False (play.Shown ("DRIFT_GUI"));
		Assert.Equal (2019, Game.PLAYER_MONEY);
	}

	[Fact]
	public void TheRampAboveSpeedTenSlowsTimeAndPaysTheJump ()
	{
		using Play play = Play.NewGame ();
		// A slow pass over the ramp leaves time at normal speed, and only a pass after 60 frames
		// of throttle counts as a jump.
		play.Host.Goto ("RAMP");
		play.Host.Frames (5);
		Assert.Equal (1f, Time.timeScale);

		play.Host.Goto ("TERRAIN");
		play.Host.Drive (1, 0);
		play.Host.Frames (60);
		play.Host.Goto ("RAMP");
		play.Host.Frames (2);
		Assert.Equal (0.3f, Time.timeScale);
		Assert.Equal (1, CarControllerV2.JUMPING);
		Assert.True (play.Find ("MAIN_CAMERA").GetComponent<MotionBlur> ().enabled);
		play.Host.Frames (200);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0, CarControllerV2.JUMPING);
		Assert.True (Game.PLAYER_MONEY > 2000);
		Assert.True (Game.PLAYER_XP > 0);
	}
}
