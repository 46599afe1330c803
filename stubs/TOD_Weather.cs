// Stands in for the outside sky asset's TOD_Weather: it holds the weather type that the sky shows,
// and draws no sky.
using UnityEngine;

public class TOD_Weather : MonoBehaviour
{
	public enum WeatherType { Clear, Storm, Fog }

	public WeatherType Weather;
}
