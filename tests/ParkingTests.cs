/*
 * Covers the parking challenges. Driving onto a PARKOVKA_POINT marker opens a window with the
 * prize and the needed car. Starting sets PARKOVKA_MODE to 1 and shows the FINISH marker, and
 * reaching it pays and marks the race done in the save. Hitting an obstacle fails the attempt
 * until FALIED_OK resets it. A low level or a missing car leaves mode 3, where START backs out.
 * AtMarker continues from the given save lines and asserts that the window opened.
 */
using System;
using UnityEngine;
using Xunit;

public class ParkingTests
{
	static Play AtMarker (string marker, params string[] save)
	{
		Play play = Play.Saved (save);
		play.Host.Goto (marker);
		play.Host.Frames (3);
		Assert.True (play.Shown ("PARKOVKA_MODE.WINDOW"));
		return play;
	}

	[Fact]
	public void AFinishedChallengePaysAndIsKeptDone ()
	{
		using Play play = AtMarker ("PARKOVKA_POINT1");
		Assert.Equal ("500 $", play.Text ("PRIZE1_TEXT"));
		Assert.Equal ("Need Car: UAZ 3153", play.Text ("NEED_CAR_TEXT"));
		// Here the QUIT button starts the challenge, and it shows full green, where a denied start
		// below shows none.
		Assert.Equal (1f, play.Find ("PARKOVKA_MODE.QUIT").GetComponent<SpriteRenderer> ().color.g);
		Assert.Equal (1, CarControllerV2.CAN_CONTROLS);

		play.Host.Click ("PARKOVKA_MODE.QUIT");
		play.Host.Frames (2);
		Assert.Equal (1, Game.PARKOVKA_MODE);
		Assert.True (play.Shown ("FINISH1"));
		Assert.False (play.Shown ("PARKOVKA_POINT1"));
		Assert.Equal (0, CarControllerV2.CAN_CONTROLS);

		play.Host.Goto ("FINISH1");
		play.Host.Frames (2);
		Assert.True (play.Shown ("WINDOW_FINISH"));
		Assert.Equal (2500, Game.PLAYER_MONEY);
		// The 500 prize on 2000 gives 2500, and xp lands anywhere from 50 to 79.
		Assert.InRange (Game.PLAYER_XP, 50, 79);
		Assert.Equal ("MOney: + 500", play.Text ("FINISH_PRIZE"));

		play.Host.Click ("FINISH_OKAY");
		play.Host.Frames (10);
		Assert.Equal (0, Game.PARKOVKA_MODE);
		Assert.Null (play.Find ("PARKOVKA_POINT1"));
		// The finished race is saved as PARKOVKA_RACE1 = 1.
		Assert.Equal ("1", play.SavedValues ()["PARKOVKA_RACE1"]);

		// A new Host over the same save file and output acts as a restart, and continuing leaves
		// point 1 and its finish out while offering point 2.
		play.Host = new Host (play.SaveFile, play.Output);
		play.Host.Click ("CONTINUE");
		play.Host.Frames (2);
		Assert.Null (play.Find ("PARKOVKA_POINT1"));
		Assert.Null (play.Find ("FINISH1"));
		Assert.NotNull (play.Find ("PARKOVKA_POINT2"));
	}

	[Fact]
	public void AnObstacleFailsTheAttemptAndItCanBeRetried ()
	{
		using Play play = AtMarker ("PARKOVKA_POINT1");
		play.Host.Click ("PARKOVKA_MODE.QUIT");
		play.Host.Goto ("OBSTACLE1");
		play.Host.Frames (2);
		// The obstacle raises both the mode's and the check's fail flags.
		Assert.Equal ((1, 1), (PARKOVKA_MODE.FALIED, PARKOVKA_CHECK.PARk_FAL));
		Assert.True (play.Shown ("FALIED_WIN"));

		play.Host.Goto ("FINISH1");
		play.Host.Frames (2);
		// While the attempt is failed, reaching the finish does not count.
		Assert.Equal (0, PARKOVKA_MODE.FINISH_LINE);

		play.Host.Click ("FALIED_OK");
		play.Host.Frames (2);
		Assert.Equal ((0, 0, 0), (PARKOVKA_MODE.FALIED, PARKOVKA_CHECK.PARk_FAL, Game.PARKOVKA_MODE));
		Assert.False (play.Shown ("FINISH1"));
		Assert.True (play.Shown ("PARKOVKA_POINT1"));
		Assert.Equal (2000, Game.PLAYER_MONEY);

		// The window closes while the car is at the campfire and opens again on its return to the
		// marker.
		play.Host.Goto ("PARKOVKA_POINT1");
		play.Host.Frames (3);
		play.Host.Goto ("CAMPFIRE");
		play.Host.Frames (3);
		Assert.False (play.Shown ("PARKOVKA_MODE.WINDOW"));
		play.Host.Goto ("PARKOVKA_POINT1");
		play.Host.Frames (3);
		Assert.True (play.Shown ("PARKOVKA_MODE.WINDOW"));
	}

	[Fact]
	public void ALowLevelOrAMissingCarDeniesTheStart ()
	{
		// Car 2 is owned but the level is the default 1, so point 2 denies the start: the button
		// has no green and the click sets mode 3.
		using (Play low = AtMarker ("PARKOVKA_POINT2", "string CAR2 = UAZ 452 BUYED")) {
			Assert.Equal (0f, low.Find ("PARKOVKA_MODE.QUIT").GetComponent<SpriteRenderer> ().color.g);
			low.Host.Click ("PARKOVKA_MODE.QUIT");
			Assert.Equal (3, Game.PARKOVKA_MODE);
		}

		using Play play = AtMarker ("PARKOVKA_POINT2", "int PLAYER_LEVEL = 5");
		Assert.Equal (0f, play.Find ("PARKOVKA_MODE.QUIT").GetComponent<SpriteRenderer> ().color.g);
		play.Host.Click ("PARKOVKA_MODE.QUIT");
		Assert.Equal (3, Game.PARKOVKA_MODE);
		play.Host.Click ("START");
		Assert.Equal (0, Game.PARKOVKA_MODE);
		Assert.False (play.Shown ("PARKOVKA_MODE.WINDOW"));
		Assert.Equal (0, CarControllerV2.CAN_CONTROLS);
	}

	[Fact]
	public void StartingWithAnotherOwnedCarReloadsWithItAtTheMarker ()
	{
		using Play play = AtMarker ("PARKOVKA_POINT2", "int PLAYER_LEVEL = 5", "string CAR2 = UAZ 452 BUYED");
		play.Host.Click ("PARKOVKA_MODE.QUIT");
		play.Host.Frames (10);
		Assert.True (play.Shown ("car2"));
		Assert.Equal (50f, play.Find ("car2").transform.position.x);
		Quaternion heading = play.Find ("car2").transform.rotation;
		Assert.Equal ((0.7071, 0.7071), (Math.Round (heading.y, 4), Math.Round (heading.w, 4)));
		Assert.True (play.Shown ("PARKOVKA_MODE.WINDOW"));
		play.Host.Click ("PARKOVKA_MODE.QUIT");
		Assert.Equal (1, Game.PARKOVKA_MODE);
		Assert.True (play.Shown ("FINISH2"));
	}
}
