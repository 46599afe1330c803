/*
 * Checks the weather cycle and its effects. A new game's clear weather changes after a delay. Rain
 * sets the sky to Storm and brings thicker fog, rain particles, the wipers, the water-drop camera
 * filter and the rain ambience, and later thunder. A saved fog restores its icon and fog density,
 * and a clear night plays only the night ambience.
 */
using UnityEngine;
using Xunit;

public class WeatherTests
{
	[Fact]
	public void TheWeatherChangesAfterItsDelay ()
	{
		using Play play = Play.NewGame ();
		// Clear weather holds through 10500 frames but has changed by 20200.
		play.Host.Frames (10500);
		Assert.Equal ("CLEAR", Game.WEATHER);
		play.Host.Frames (9700);
		Assert.NotEqual ("CLEAR", Game.WEATHER);
		Assert.False (play.Shown ("WEATHER_ICO_SUN"));
		Assert.True (play.Shown (Game.WEATHER == "RAIN" ? "WEATHER_ICO_RAIN" : "WEATHER_ICO_FOG"));
	}

	[Fact]
	public void RainRaisesTheFogAndStartsTheRainAndTheWipers ()
	{
		using Play play = Play.Saved ("string PLAYER_WEATHER = RAIN");
		Assert.True (play.Shown ("WEATHER_ICO_RAIN"));
		Assert.Equal (TOD_Weather.WeatherType.Storm, play.Find ("SKY").GetComponent<TOD_Weather> ().Weather);
		// The wipers start off and run once the rain has built up, checked after 700 frames.
		Assert.False (play.Find ("CAR1_WIPERS1").GetComponent<Animator> ().enabled);

		play.Host.Frames (700);
		// Rain fog settles near a density of 0.01.
		Assert.InRange (RenderSettings.fogDensity, 0.009f, 0.0101f);
		Assert.True (play.Shown ("RAIN_FX"));
		Assert.True (play.Find ("RAIN_FX").GetComponent<ParticleEmitter> ().minEmission > 55f);
		Assert.Equal (9f, play.Find ("RAIN_FX2").GetComponent<ParticleEmitter> ().minEmission);
		Assert.True (play.Find ("CAR1_WIPERS1").GetComponent<Animator> ().enabled);
		Assert.False (play.Find ("CAR1_WIPERS1").GetComponent<AudioSource> ().mute);
		Assert.True (play.Find ("MAIN_CAMERA").GetComponent<CameraFilterPack_AAA_WaterDrop> ().enabled);
		Assert.True (play.Find ("AMBIENT_SOUND_RAIN").GetComponent<AudioSource> ().volume > 0.5f);

		// Thunder appears within 2500 frames of rain in all.
		play.Host.Frames (1800);
		Assert.True (play.Shown ("THUNDER"));
	}

	[Fact]
	public void AClearNightPlaysOnlyTheNightSounds ()
	{
		using Play play = Play.Saved ("float PLAYER_TIME = 22");
		play.Host.Frames (40);
		Assert.True (play.Shown ("AMBIENT_SOUND_NIGHT"));
		Assert.False (play.Shown ("AMBIENT_SOUND_CLEAR"));
	}

	[Fact]
	public void ASavedFogIsRestoredWithItsIcon ()
	{
		using Play play = Play.Saved ("string PLAYER_WEATHER = FOG");
		Assert.True (play.Shown ("WEATHER_ICO_FOG"));
		Assert.False (play.Shown ("WEATHER_ICO_SUN"));
		Assert.Equal (TOD_Weather.WeatherType.Fog, play.Find ("SKY").GetComponent<TOD_Weather> ().Weather);
		play.Host.Frames (1200);
		// Saved fog settles thicker than rain, between 0.02 and 0.03.
		Assert.InRange (RenderSettings.fogDensity, 0.02f, 0.0301f);
		Assert.False (play.Shown ("RAIN_FX"));
	}
}
