/*
 * Changes menu settings before NEW_GAME and checks that they reach the game level: the quality
 * level, the tree distance, the animals and the camera's bloom. Each setting button steps through
 * its choices and wraps round.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void EachMenuSettingReachesTheWorld ()
	{
		using Play play = new Play ();
		play.Host.Click ("QUALITY");
		// Two quality clicks reach BEAUTIFUL and three distance clicks reach 700.
		play.Host.Click ("QUALITY");
		for (int i = 0; i < 3; i++)
			play.Host.Click ("DISTANCE");
		play.Host.Click ("ANIMALS");
		play.Host.Click ("BLOOM");
		Assert.Equal ("QUALITY: BEAUTIFUL", play.Text ("QUALITY_TEXT"));
		Assert.Equal ("TREE DISTANCE: 700", play.Text ("DISTANCE_TEXT"));
		play.Host.Click ("NEW_GAME");
		play.Host.Frames (2);

		Assert.Equal (QualityLevel.Beautiful, QualitySettings.currentLevel);
		Assert.Equal (700f, Terrain.activeTerrain.treeDistance);
		Assert.True (play.Shown ("ANIMAL"));
		Assert.True (play.Find ("MAIN_CAMERA").GetComponent<BloomAndLensFlares> ().enabled);
	}

	[Fact]
	public void SettingsWrapRoundToTheLowest ()
	{
		using Play play = new Play ();
		play.Host.Click ("QUALITY");
		play.Host.Click ("QUALITY");
		// The third quality click wraps back to Simple, and the second animals click turns the
		// animals off again, so no ANIMAL object is found.
		play.Host.Click ("QUALITY");
		play.Host.Click ("DISTANCE");
		play.Host.Click ("ANIMALS");
		play.Host.Click ("ANIMALS");
		play.Host.Click ("NEW_GAME");
		play.Host.Frames (2);

		Assert.Equal (QualityLevel.Simple, QualitySettings.currentLevel);
		Assert.Equal (350f, Terrain.activeTerrain.treeDistance);
		Assert.Null (play.Find ("ANIMAL"));
		Assert.False (play.Find ("MAIN_CAMERA").GetComponent<BloomAndLensFlares> ().enabled);
	}
}
