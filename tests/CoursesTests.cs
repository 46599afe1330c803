/*
 * Tests the three checkpoint courses (orientation, timed checkpoints and cargo) end to end. Each
 * run is started by driving the host onto a mode marker, then stepping frames at 1/60 s each. The
 * tests check the pay, XP and level-up, the time limit and its cap, and failure by timeout or
 * dropped cargo. They also check that a finished course stays gone after a restart, and that no
 * run starts while the car moves or another mode is on.
 */
using UnityEngine;
using Xunit;

public class CoursesTests
{
	/// <summary>
	/// Two frames give the marker's trigger time to start the run.
	/// </summary>
	static Play Started (string marker)
	{
		Play play = Play.NewGame ();
		play.Host.Goto (marker);
		play.Host.Frames (2);
		return play;
	}

	[Theory]
	[InlineData ("ORIENTATION_MODE", "ORIENT", "ORIENT_RACE1")]
	[InlineData ("CHECKPOINTS_MODE", "CHECK", "CHECK_RACE1")]
	[InlineData ("PEREVOZKA_MODE1", "CARGO", "PEREVOZKA_RACE1")]
	public void EachCheckpointCountsOnceAndTheLastPays (string marker, string prefix, string key)
	{
		using Play play = Started (marker);
		// Exactly one of the three mode flags is on.
		Assert.Equal (1, Game.ORIENTAION_MODE + Game.CHECKPOINTS_MODES + Game.PEREVOZKA_MODE);
		Assert.True (play.Shown (prefix + "_CP1"));
		// Entering CP1, leaving it for TERRAIN and entering it again must count once: it is hidden
		// afterwards and pays nothing yet.
		play.Host.Goto (prefix + "_CP1");
		play.Host.Frames (2);
		play.Host.Goto ("TERRAIN");
		play.Host.Frames (2);
		play.Host.Goto (prefix + "_CP1");
		play.Host.Frames (2);
		Assert.False (play.Shown (prefix + "_CP1"));
		Assert.Equal (2000, Game.PLAYER_MONEY);
		Assert.Contains ("sound: SND", play.Output.ToString ());

		// CP2 is the last checkpoint. It pays 300 (2000 to 2300) and adds between 50 and 79 XP. It
		// also clears the mode, removes the marker and saves the course key as 1.
		play.Host.Goto (prefix + "_CP2");
		play.Host.Frames (6);
		Assert.Equal (2300, Game.PLAYER_MONEY);
		Assert.InRange (Game.PLAYER_XP, 50, 79);
		Assert.Equal (0, Game.ORIENTAION_MODE + Game.CHECKPOINTS_MODES + Game.PEREVOZKA_MODE);
		Assert.Null (play.Find (marker));
		Assert.Equal ("1", play.SavedValues ()[key]);

		// A new Host on the same save file acts as a restart. The finished course's marker and
		// checkpoints stay absent.
		play.Host = new Host (play.SaveFile, play.Output);
		play.Host.Click ("CONTINUE");
		play.Host.Frames (2);
		Assert.Null (play.Find (marker));
		Assert.Null (play.Find (prefix + "_CP2"));
	}

	[Fact]
	public void XpPastAHundredGivesTheNextLevelAndKeepsTheRest ()
	{
		using Play play = Play.Saved ("int PLAYER_XP = 60");
		play.Host.Goto ("ORIENTATION_MODE");
		play.Host.Frames (2);
		play.Host.Goto ("ORIENT_CP1");
		play.Host.Frames (2);
		play.Host.Goto ("ORIENT_CP2");
		play.Host.Frames (12);
		// 60 saved XP plus 50 to 79 gives 110 to 139, so the level goes to 2 and 10 to 39 XP
		// remain.
		Assert.Equal (2, Game.PLAYER_LEVEL);
		Assert.InRange (Game.PLAYER_XP, 10, 39);
		Assert.StartsWith ("LEVEL: 2 ( ", play.Text ("PLAYER_XP_OBJ"));
		Assert.Equal ("2", play.SavedValues ()["PLAYER_LEVEL"]);
	}

	[Fact]
	public void TheTimedCourseGainsTimeAtACheckpointAndFailsWhenItRunsOut ()
	{
		using Play play = Started ("CHECKPOINTS_MODE");
		// Two frames in, the timer reads just under 59 s.
		Assert.InRange (CHECKPOINTS_MODE.sec, 58.9f, 59f);
		play.Host.Frames (40 * 60);
		play.Host.Goto ("CHECK_CP1");
		play.Host.Frames (1);
		// After 2,403 frames (40.05 s), about 18.95 s would remain. The reading near 39 means the
		// checkpoint added about 20 s.
		Assert.InRange (CHECKPOINTS_MODE.sec, 38.9f, 39.1f);
		GameObject world = play.Find ("GAME");
		// 38 s more leaves about one second, so the run is still on.
		play.Host.Frames (38 * 60);
		Assert.Equal (1, Game.CHECKPOINTS_MODES);
		// Running out of time clears the mode and rebuilds GAME as a new object. The course
		// returns to its start state.
		play.Host.Frames (2 * 60);
		Assert.Equal (0, Game.CHECKPOINTS_MODES);
		Assert.NotSame (world, play.Find ("GAME"));
		Assert.True (play.Shown ("CHECKPOINTS_MODE"));
		Assert.False (play.Shown ("CHECK_CP1"));
	}

	[Fact]
	public void ACheckpointGivesNoMoreThanFiftyNineSeconds ()
	{
		using Play play = Started ("CHECKPOINTS_MODE");
		play.Host.Frames (10 * 60);
		play.Host.Goto ("CHECK_CP1");
		play.Host.Frames (1);
		// About 49 s remain after 10 s. Plus 20 would make 69, but the reading stays at most 59.
		Assert.InRange (CHECKPOINTS_MODE.sec, 58.9f, 59f);
	}

	[Fact]
	public void CargoTouchingTheGroundFailsTheRun ()
	{
		using Play play = Started ("PEREVOZKA_MODE1");
		Assert.True (play.Shown ("GRUZ"));
		GameObject world = play.Find ("GAME");
		// Two seconds of driving, at 60 frames a second, must end the run: GAME is rebuilt and the
		// cargo is gone.
		play.Host.Drive (1, 0);
		play.Host.Frames (120);
		Assert.Equal (0, Game.PEREVOZKA_MODE);
		Assert.Equal (0, PEREVOZKA_MODE1.PEREVOZKA_FALIED);
		Assert.NotSame (world, play.Find ("GAME"));
		Assert.False (play.Shown ("GRUZ"));
	}

	[Fact]
	public void NoRunStartsWhileMovingOrInAnotherMode ()
	{
		using Play play = Play.NewGame ();
		play.Host.Drive (1, 0);
		play.Host.Frames (30);
		play.Host.Goto ("ORIENTATION_MODE");
		play.Host.Frames (2);
		Assert.Equal (0, Game.ORIENTAION_MODE);

		// Another mode is set directly on, so the timed course must not start even with the car
		// stopped on its marker.
		Game.PARKOVKA_MODE = 1;
		play.Host.Drive (0, 0);
		play.Host.Goto ("CHECKPOINTS_MODE");
		play.Host.Frames (200);
		Assert.Equal (0, Game.CHECKPOINTS_MODES);
	}
}
