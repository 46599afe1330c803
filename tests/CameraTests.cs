/*
 * Tests, through the Play harness, that clicking but1 toggles between the selected car's camera
 * and MAIN_CAMERA, with the static ChangeCamera1.CAMERA_Control flag following the switch. It also
 * tests that an open gas station window forces the main camera back on. Play.Saved takes save
 * lines in the "type KEY = value" form that PlayerPrefs reads.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
	/// <summary>
	/// A missing object or camera makes this throw and fail the test rather than return false.
	/// </summary>
	static bool Enabled (Play play, string name)
	{
		return play.Find (name).GetComponent<Camera> ().enabled;
	}

	[Fact]
	public void TheButtonSwapsToTheCarsCameraAndBack ()
	{
		using Play play = Play.Saved ("int CAR_SELECT = 4", "string CAR4 = UAZ 3162T BUYED");
		// With CAR_SELECT 4 and CAR4 bought, the first click hands the view to car4.CAMERA, and
		// the main camera and car1's camera are both off.
		play.Host.Click ("but1");
		Assert.True (ChangeCamera1.CAMERA_Control);
		Assert.True (Enabled (play, "car4.CAMERA"));
		Assert.False (Enabled (play, "MAIN_CAMERA"));
		Assert.False (Enabled (play, "car1.CAMERA"));

		play.Host.Click ("but1");
		Assert.False (ChangeCamera1.CAMERA_Control);
		Assert.False (Enabled (play, "car4.CAMERA"));
		Assert.True (Enabled (play, "MAIN_CAMERA"));
	}

	[Fact]
	public void AnOpenWindowForcesTheOutsideView ()
	{
		using Play play = Play.Saved ("int PLAYER_BENZIN = 50", "int CAR_SELECT = 4", "string CAR4 = UAZ 3162T BUYED");
		play.Host.Click ("but1");
		// Steps single frames until the frame count is a multiple of five, so the two frames after
		// reaching the station always start from that point in the count.
		while (Time.frameCount % 5 != 0)
			play.Host.Frames (1);
		play.Host.Goto ("GAS_STATION");
		play.Host.Frames (2);
		Assert.True (play.Shown ("GAS_TRIGGER.WINDOW"));
		Assert.False (ChangeCamera1.CAMERA_Control);
		Assert.True (Enabled (play, "MAIN_CAMERA"));
		Assert.False (Enabled (play, "car4.CAMERA"));
	}
}
