/*
 * Tests Clips.GetClip: given false, it walks the list in order and wraps round; given true, it
 * draws at random.
 */
using UnityEngine;
using Xunit;

public class ClipsTests
{
	[Fact]
	public void ClipsComeAtRandomOrInTurnWrappingRound ()
	{
		AudioClip[] list = { new AudioClip { name = "a" }, new AudioClip { name = "b" }, new AudioClip { name = "c" } };
		Clips clips = new Clips { clips = list };
		// The first call in turn gives the second clip, b, and c wraps back to a.
		Assert.Equal (new[] { "b", "c", "a", "b" }, new[] { clips.GetClip (false).name, clips.GetClip (false).name, clips.GetClip (false).name, clips.GetClip (false).name });

		var seen = new System.Collections.Generic.HashSet<string> ();
		// Each clip is missed in all 200 draws with chance (2/3)^200, so a miss is practically
		// impossible.
		for (int i = 0; i < 200; i++)
			seen.Add (clips.GetClip (true).name);
		Assert.Equal (3, seen.Count);
	}
}
