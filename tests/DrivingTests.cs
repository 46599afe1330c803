/*
 * Checks the car controller's speed model through throttle, brake and locked controls. Speed
 * climbs to the CAR_SPEED cap. Braking slows the car before it reverses at a lower cap. Setting
 * CAN_CONTROLS to 1 lets it coast to a standstill. Saved upgrades raise the cap and the
 * acceleration and lower fuel use.
 */
using UnityEngine;
using Xunit;

public class DrivingTests
{
	[Fact]
	public void ThrottleReachesTopSpeedAndBurnsFuel ()
	{
		using Play play = Play.NewGame ();
		play.Host.Drive (1, 0);
		play.Host.Frames (30);
		// After 30 frames the car is moving but still well below the default cap of 40.
		Assert.InRange (CarControllerV2.Speed, 5f, 39f);
		play.Host.Frames (600);
		Assert.InRange (CarControllerV2.Speed, 39.9f, 40.01f);
		Assert.True (play.Find ("car1").transform.position.z > 50f);
		Assert.True (Game.PLAYER_BENZIN < 100);
	}

	[Fact]
	public void BrakingStopsThenReverses ()
	{
		using Play play = Play.NewGame ();
		play.Host.Drive (1, 0);
		play.Host.Frames (120);
		play.Host.Drive (-1, 0);
		play.Host.Frames (20);
		Assert.False (CarControllerV2.reversing);
		play.Host.Frames (200);
		Assert.True (CarControllerV2.reversing);
		// Reverse tops out near 13.3, a third of the 40 forward cap.
		Assert.InRange (CarControllerV2.Speed, 13f, 13.34f);
	}

	[Fact]
	public void LockedControlsLetTheCarRollToAStop ()
	{
		using Play play = Play.NewGame ();
		play.Host.Drive (1, 0);
		play.Host.Frames (120);
		CarControllerV2.CAN_CONTROLS = 1;
		play.Host.Frames (300);
		Assert.Equal (0f, CarControllerV2.Speed);
		float z = play.Find ("car1").transform.position.z;
		play.Host.Frames (60);
		Assert.Equal (z, play.Find ("car1").transform.position.z);
	}

	[Fact]
	public void UpgradesMakeTheCarFasterQuickerAndThrifty ()
	{
		using Play play = Play.Saved ("float CAR1_SPEED = 65", "float CAR1_ENGINE = 300", "float CAR1_BENZIN = 10");
		play.Host.Drive (1, 0);
		play.Host.Frames (30);
		Assert.InRange (CarControllerV2.Speed, 25f, 28f);
		play.Host.Frames (600);
		Assert.InRange (CarControllerV2.Speed, 64.9f, 65.01f);
		// With benzin 10, 630 frames of full throttle cost only one unit: 100 -> 99.
		Assert.Equal (99, Game.PLAYER_BENZIN);
	}
}
