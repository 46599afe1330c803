/*
 * Checks props the car runs into. The first hit gives a prop a rigid body and sends it upward, and
 * a later hit adds no new launch. The wooden prop gets a body and a WOOD sound only when hit at
 * speed. A timed object is removed between 29 * 60 and 30 * 60 frames into the game.
 */
using UnityEngine;
using Xunit;

public class PropsTests
{
	[Fact]
	public void TheFirstHitKnocksAPropLooseOnce ()
	{
		using Play play = Play.NewGame ();
		play.Host.Goto ("PROP1");
		play.Host.Frames (2);
		Assert.Equal (50f, play.Find ("PROP1").rigidbody.mass);
		float rise = play.Find ("PROP1").rigidbody.velocity.y;
		Assert.True (rise > 0f);
		play.Host.Goto ("PROP2");
		play.Host.Frames (2);
		Assert.Equal (250f, play.Find ("PROP2").rigidbody.mass);
		play.Host.Goto ("PROP1");
		play.Host.Frames (2);
		// The upward speed is unchanged after the second visit, so the launch happened only once.
		Assert.Equal (rise, play.Find ("PROP1").rigidbody.velocity.y);
	}

	[Fact]
	public void TheWoodenPropBreaksOnlyAboveTwenty ()
	{
		using Play play = Play.NewGame ();
		play.Host.Goto ("PROP3");
		play.Host.Frames (2);
		// A slow touch leaves the wooden prop without a rigid body.
		Assert.Null (play.Find ("PROP3").rigidbody);

		play.Host.Goto ("TERRAIN");
		play.Host.Drive (1, 0);
		play.Host.Frames (120);
		play.Host.Goto ("PROP3");
		play.Host.Frames (2);
		Assert.Equal (50f, play.Find ("PROP3").rigidbody.mass);
		Assert.Contains ("sound: WOOD", play.Output.ToString ());
	}

	[Fact]
	public void ATimedObjectGoesWhenItsTimeRunsOut ()
	{
		using Play play = Play.NewGame ();
		play.Host.Frames (29 * 60);
		Assert.NotNull (play.Find ("TIMED"));
		play.Host.Frames (60);
		Assert.Null (play.Find ("TIMED"));
	}
}
