/*
 * Checks that PLAYER_EYE drops by one every 6 * 60 frames, and that at 20 or below both tired
 * overlays show and stay visible.
 */
using UnityEngine;
using Xunit;

public class TirednessTests
{
	[Fact]
	public void AlertnessFallsEverySixSecondsAndTheEyesDarkenBelowTwentyOne ()
	{
		using Play play = Play.NewGame ();
		Assert.Equal (100, Game.PLAYER_EYE);
		// 340 frames fall inside the first interval, so there is no drop yet.
		play.Host.Frames (6 * 60 - 20);
		Assert.Equal (100, Game.PLAYER_EYE);
		play.Host.Frames (10 * 6 * 60);
		Assert.Equal (90, Game.PLAYER_EYE);
		Assert.False (play.Shown ("EYE_TIRED_OBJ"));

		Game.PLAYER_EYE = 20;
		play.Host.Frames (1);
		Assert.True (play.Shown ("EYE_TIRED_OBJ"));
		Assert.True (play.Shown ("EYE_TIRED_OBJ2"));
		play.Host.Frames (22 * 60);
		Assert.True (play.Find ("EYE_TIRED_OBJ").GetComponent<SpriteRenderer> ().color.a > 0f);
	}
}
