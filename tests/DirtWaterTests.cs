/*
 * Drives the car over grass, terrain and water through the host and checks the dirt and spray
 * effects. Grass swaps the glass, wheel and body textures to their dirty ones and shows the camera
 * dirt overlay, and these clear some seconds after leaving. The wheel emitters pick dust, dirt or
 * water by speed and ground. Emits reads a named emitter's emit flag so each step can assert which
 * effect is running.
 */
using UnityEngine;
using Xunit;

public class DirtWaterTests
{
	/// <summary>
	/// A null result from Find makes GetComponent throw, so a renamed object fails the test instead
	/// of reading as off.
	/// </summary>
	static bool Emits (Play play, string name)
	{
		return play.Find (name).GetComponent<ParticleEmitter> ().emit;
	}

	[Fact]
	public void GrassDirtiesGlassWheelsAndCameraUntilItWearsOff ()
	{
		using Play play = Play.NewGame ();
		Game game = play.Find ("GAME").GetComponent<Game> ();
		play.Host.Goto ("GRASS");
		play.Host.Frames (40);
		Assert.False (grazz_control.GROUND2);
		Assert.Same (game.DIRT_GLASS, game.GLASS.mainTexture);
		Assert.Same (game.DIRT_WHEEL, game.WHEEL.mainTexture);
		Assert.True (play.Shown ("CAMERA_DIRT"));
		DIRT_CAR body = play.Find ("DIRT_CAR").GetComponent<DIRT_CAR> ();
		Assert.Same (body.DIRT, body.CAR.mainTexture);

		// Leaving the grass does not clean the car at once: it is still dirty after 8 * 60 frames
		// and clean after 2 * 60 more.
		play.Host.Goto ("TERRAIN");
		play.Host.Frames (8 * 60);
		Assert.False (grazz_control.GROUND2);
		play.Host.Frames (2 * 60);
		Assert.True (grazz_control.GROUND2);
		Assert.Same (game.NORM_GLASS, game.GLASS.mainTexture);
		Assert.False (play.Shown ("CAMERA_DIRT"));
		Assert.Same (body.NORM, body.CAR.mainTexture);
	}

	[Fact]
	public void WheelsThrowDirtDustOrWaterBySpeedAndGround ()
	{
		using Play play = Play.NewGame ();
		// Dust needs speed: it is off after 20 frames of throttle and on after 80.
		play.Host.Drive (1, 0);
		play.Host.Frames (20);
		Assert.False (Emits (play, "car1.GROUND_WHEEL1_1"));
		play.Host.Frames (60);
		Assert.True (Emits (play, "car1.GROUND_WHEEL1_1"));
		Assert.False (play.Find ("car1.GROUND_WHEEL1_1").GetComponent<AudioSource> ().mute);

		play.Host.Goto ("GRASS");
		play.Host.Frames (30);
		Assert.True (Emits (play, "car1.DIRT_WHEEL1_1"));
		Assert.False (Emits (play, "car1.GROUND_WHEEL1_1"));

		play.Host.Goto ("WATER");
		play.Host.Frames (30);
		Assert.False (Water_FX.GROUND);
		Assert.True (Emits (play, "car1.WATER_WHEEL1_1"));
		Assert.False (Emits (play, "car1.GROUND_WHEEL1_1"));

		// With reverse held, the water emitter stays off even on water.
		play.Host.Drive (-1, 0);
		play.Host.Goto ("WATER");
		play.Host.Frames (30);
		Assert.False (Emits (play, "car1.WATER_WHEEL1_1"));
	}
}
