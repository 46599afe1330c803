/*
 * Runs the weather cycle and its effects. Start picks a delay and applies the current Game.WEATHER
 * to the icons and sky through Change_Weather. LateUpdate eases fog density and fades the thunder
 * light on every frame. On every 20th frame it switches ambient sounds by Game.TIME, ramps rain
 * particles, water-drop filters and car wipers in or out, and adds to a timer. When the timer
 * passes the random delay, weather_changer becomes 1. On the next 20th-frame pass a new
 * Game.WEATHER is chosen and applied. The static Game.WEATHER, Game.TIME and Game.DAY are read
 * here and Game.WEATHER is also written.
 */
using UnityEngine;

public class Weather_Control : MonoBehaviour
{
    public GameObject WEATHER_ICO_SUN;
    public GameObject WEATHER_ICO_RAIN;
    public GameObject WEATHER_ICO_FOG;
    //wipers
    public GameObject CAR1_WIPERS1;
    public GameObject CAR1_WIPERS2;
    public GameObject CAR2_WIPERS1;
    public GameObject CAR3_WIPERS1;
    public GameObject CAR4_WIPERS1;
    public GameObject CAR4_WIPERS2;
    public GameObject CAR5_WIPERS1;
    public GameObject CAR5_WIPERS2;
    public GameObject CAR6_WIPERS1;
    public GameObject CAR6_WIPERS2;
    public GameObject CAR7_WIPERS1;
    public GameObject CAR7_WIPERS2;
    public GameObject CAR8_WIPERS1;
    public GameObject CAR8_WIPERS2;
    public GameObject CAR9_WIPERS1;
    public GameObject CAR9_WIPERS2;
    public GameObject CAR10_WIPERS1;
    public GameObject CAR10_WIPERS2;
    public GameObject CAR11_WIPERS1;
    public GameObject CAR11_WIPERS2;
    /// <summary>
    /// Rain turns the clear and night ambience off and the rain ambience on, overriding the
    /// day/night switching done earlier in the same pass.
    /// </summary>
    public GameObject AMBIENT_SOUND_CLEAR;
    public GameObject AMBIENT_SOUND_RAIN;
    public GameObject AMBIENT_SOUND_NIGHT;
    /// <summary>
    /// Must carry a Light component. LateUpdate fades its intensity and deactivates it.
    /// </summary>
    public GameObject THUNDER;
    /// <summary>
    /// A prefab that is instantiated, then moved to the world origin, when rain ends during the
    /// day.
    /// </summary>
    public GameObject RAINBOW;
    /// <summary>
    /// Must carry a TOD_Weather component. Change_Weather sets its Weather type.
    /// </summary>
    public GameObject SKY;
    //rain
    public GameObject RAIN_FX;
    public GameObject RAIN_FX2;
    /// <summary>
    /// The twelve water-drop filters are always switched together, as one group.
    /// </summary>
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT4;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT2;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT3;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT1;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT5;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT6;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT7;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT8;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT9;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT10;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT11;
    public CameraFilterPack_AAA_WaterDrop PCSCPIRT12;
    /// <summary>
    /// Grows by Time.deltaTime*9 only on 20th-frame passes, so at 60 fps it adds about 0.15 every
    /// third of a second.
    /// </summary>
    float weather_changer_time;
    /// <summary>
    /// 0 while waiting. 1 marks a pending change, which the next 20th-frame pass carries out and
    /// then resets to 0.
    /// </summary>
    int weather_changer;
    /// <summary>
    /// Compared with weather_changer_time. It is redrawn after each change.
    /// </summary>
    int weather_random_delay;
    /// <summary>
    /// Maps to weather: 0 is CLEAR, 1 is FOG, 2 is RAIN.
    /// </summary>
    int weather_random;
    /// <summary>
    /// 1 while a thunder flash is fading. It blocks a new flash until the light has gone out.
    /// </summary>
    int THUNDER_active;
    /// <summary>
    /// Builds up only while it rains and is not reset when rain ends, so the count carries over to
    /// the next rain.
    /// </summary>
    float THUNDER_RND;
    /// <summary>
    /// Random.Range(1, 3) gives 1 or 2.
    /// </summary>
    int weather_random_RR;
    /// <summary>
    /// When 1, the next weather is forced to CLEAR. It is set when the weather being left is RAIN
    /// or FOG.
    /// </summary>
    int weather_random_PRIORITET;


    void Start()
    {
        weather_changer = 0;
        // The upper bound is exclusive for ints, so the delay is 80 to 149.
        weather_random_delay = Random.Range(80, 150);
        // Applies whatever Game.WEATHER already holds at load, before any change has been chosen.
        Change_Weather();
    }

    void LateUpdate()
    {

        //FOG
        if (Game.WEATHER == "RAIN" && RenderSettings.fogDensity < 0.01f)
        {
            // Rising by deltaTime/950 per frame, fog goes from 0.001 to the rain target of 0.01 in
            // about 0.009*950 ≈ 8.6 seconds.
            RenderSettings.fogDensity += Time.deltaTime / 950;
        }
        if (Game.WEATHER == "FOG" && RenderSettings.fogDensity < 0.03f)
        {
            // Fog has the higher target of 0.03. From 0.001 it takes about 0.029*950 ≈ 27.6
            // seconds.
            RenderSettings.fogDensity += Time.deltaTime / 950;
        }
        if (Game.WEATHER == "CLEAR" && RenderSettings.fogDensity > 0.001f)
        {
            // Clear weather lowers density toward 0.001. The last step can pass slightly below it.
            RenderSettings.fogDensity -= Time.deltaTime / 950;
        }
        //THUNDER LIGHT
        if (THUNDER_active == 1)
        {
            // The check for the end of the flash runs first, so the light is switched off on the
            // frame it drops below 0.05.
            if (THUNDER.GetComponent<Light>().intensity < 0.05)
            {
                THUNDER.SetActive(false);
                THUNDER_active = 0;
            }
            if (THUNDER.GetComponent<Light>().intensity > 0.1)
            {
                // The fast fade of 0.5 per second takes a flash from 0.5 down to 0.1 in about 0.8
                // seconds.
                THUNDER.GetComponent<Light>().intensity -= Time.deltaTime / 2;
            }
            if (THUNDER.GetComponent<Light>().intensity < 0.1)
            {
                // The slow tail of 1/80 per second takes about 4 seconds to go from 0.1 down to
                // 0.05.
                THUNDER.GetComponent<Light>().intensity -= Time.deltaTime / 80;
            }
        }

        // Everything below runs once per 20 frames but uses a single frame's deltaTime. Ramps
        // therefore move about 1/20 as fast as their literal rates. For example, rain volume
        // rising by deltaTime per pass at 60 fps gains about 0.0167 each third of a second, so it
        // reaches 0.95 after about 57 passes, roughly 19 seconds.
        if (Time.frameCount % 20 == 0)
        {
            //External songs
            if (Game.TIME > 7 & Game.TIME < 19)
            {
                AMBIENT_SOUND_NIGHT.SetActive(false);
                // During rain, the clear ambience is not switched back on here. The rain branch
                // below turns it off.
                if (Game.WEATHER != "RAIN")
                {
                    AMBIENT_SOUND_CLEAR.SetActive(true);
                }
            }
            else
            {
                if (Game.WEATHER != "RAIN")
                {
                    AMBIENT_SOUND_NIGHT.SetActive(true);
                }
                AMBIENT_SOUND_CLEAR.SetActive(false);
            }
            //GRAZZ_FX----------------------------------------------------------------------------------------------------------
            if (Water_FX1.GROUND2 == false)
            {
               PCSCPIRT1.enabled = false;
               PCSCPIRT2.enabled = false;
               PCSCPIRT3.enabled = false;
               PCSCPIRT4.enabled = false;
               PCSCPIRT5.enabled = false;
               PCSCPIRT6.enabled = false;
               PCSCPIRT7.enabled = false;
               PCSCPIRT8.enabled = false;
               PCSCPIRT9.enabled = false;
               PCSCPIRT10.enabled = false;
               PCSCPIRT11.enabled = false;
               PCSCPIRT12.enabled = false;
                // The max emission is lowered only while min emission is still above 0.
                if (RAIN_FX.GetComponent<ParticleEmitter>().minEmission > 0)
                {
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission -= Time.deltaTime * 900;
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission -= Time.deltaTime * 900;
                }
            }
            //RAIN OFF
            if (Game.WEATHER != "RAIN")
            {
                //RAIN_GLASS_OFF
                if (RAIN_FX.GetComponent<ParticleEmitter>().minEmission < 35)
                {
                    PCSCPIRT1.enabled = false;
                    PCSCPIRT2.enabled = false;
                    PCSCPIRT3.enabled = false;
                    PCSCPIRT4.enabled = false;
                    PCSCPIRT5.enabled = false;
                    PCSCPIRT6.enabled = false;
                    PCSCPIRT7.enabled = false;
                    PCSCPIRT8.enabled = false;
                    PCSCPIRT9.enabled = false;
                    PCSCPIRT10.enabled = false;
                    PCSCPIRT11.enabled = false;
                    PCSCPIRT12.enabled = false;
                    //wipers
                    CAR5_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR5_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR5_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR6_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR6_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR6_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR7_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR7_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR7_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR8_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR8_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR8_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR9_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR9_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR9_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR10_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR10_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR10_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR11_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR11_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR11_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR4_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR4_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR4_WIPERS1.GetComponent<AudioSource>().mute = true;
                    // CAR3 and CAR2 have no second wiper to stop.
                    CAR3_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR3_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR1_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR1_WIPERS2.GetComponent<Animator>().enabled = false;
                    CAR1_WIPERS1.GetComponent<AudioSource>().mute = true;
                    CAR2_WIPERS1.GetComponent<Animator>().enabled = false;
                    CAR2_WIPERS1.GetComponent<AudioSource>().mute = true;
                    //stop rain screen FX
                    RAIN_FX2.GetComponent<ParticleEmitter>().minEmission = 0;
                    RAIN_FX2.GetComponent<ParticleEmitter>().maxEmission = 0;
                }
                //RAIN OFF SND
                if (AMBIENT_SOUND_RAIN.GetComponent<AudioSource>().volume > 0)
                {
                    AMBIENT_SOUND_RAIN.GetComponent<AudioSource>().volume -= Time.deltaTime;
                }
                //ПЕРЕВЕДИ в 0
                if (RAIN_FX.GetComponent<ParticleEmitter>().minEmission < 2)
                {
                    RAIN_FX.SetActive(false);
                    // This runs after the day/night block, so it decides whether clear ambience
                    // plays once rain has fully stopped.
                    AMBIENT_SOUND_CLEAR.SetActive(Game.DAY);
                    AMBIENT_SOUND_RAIN.SetActive(false);
                }
                //если вся погода до этого была дождь все станет плавно по времени и станем в ноль
                if (RAIN_FX.GetComponent<ParticleEmitter>().minEmission > 0)
                {
                    // Emission can overshoot to slightly below 0 by one step.
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission -= Time.deltaTime * 150;
                }
                if (RAIN_FX.GetComponent<ParticleEmitter>().maxEmission > 0)
                {
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission -= Time.deltaTime * 150;
                }
            }
            //RAIN ON
            if (Game.WEATHER == "RAIN")
            {
                // At 60 fps this adds about 0.167 per pass. The count passes 20 after about 120
                // passes, roughly 40 seconds of rain between flashes.
                THUNDER_RND += Time.deltaTime*10;
                if(THUNDER_RND > 20 & THUNDER_active == 0)
                {
                    THUNDER.SetActive(true);
                    // A flash starts at intensity 0.5. The per-frame block above then fades it out
                    // and clears THUNDER_active.
                    THUNDER.GetComponent<Light>().intensity = 0.5f;
                    THUNDER_active = 1;
                    THUNDER_RND = 0;
                }
                
                AMBIENT_SOUND_NIGHT.SetActive(false);
                AMBIENT_SOUND_CLEAR.SetActive(false);
                AMBIENT_SOUND_RAIN.SetActive(true);
                // Reactivated on every rain pass, because the RAIN OFF branch deactivates it once
                // emission falls below 2.
                RAIN_FX.SetActive(true);
                //RAIN ON SND
                if (AMBIENT_SOUND_RAIN.GetComponent<AudioSource>().volume < 0.95)
                {
                    AMBIENT_SOUND_RAIN.GetComponent<AudioSource>().volume += Time.deltaTime;
                }
                //screen-с поставить дождь сразу же, но полностью не включать
                if (RAIN_FX.GetComponent<ParticleEmitter>().minEmission > 55)
                {

                    PCSCPIRT1.enabled = true;
                    PCSCPIRT2.enabled = true;
                    PCSCPIRT3.enabled = true;
                    PCSCPIRT4.enabled = true;
                    PCSCPIRT5.enabled = true;
                    PCSCPIRT6.enabled = true;
                    PCSCPIRT7.enabled = true;
                    PCSCPIRT8.enabled = true;
                    PCSCPIRT9.enabled = true;
                    PCSCPIRT10.enabled = true;
                    PCSCPIRT11.enabled = true;
                    PCSCPIRT12.enabled = true;
                    //wipers
                    CAR3_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR3_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR2_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR2_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR1_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR1_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR1_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR4_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR4_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR4_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR5_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR5_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR5_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR6_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR6_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR6_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR7_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR7_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR7_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR8_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR8_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR8_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR9_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR9_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR9_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR10_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR10_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR10_WIPERS1.GetComponent<AudioSource>().mute = false;
                    CAR11_WIPERS1.GetComponent<Animator>().enabled = true;
                    CAR11_WIPERS2.GetComponent<Animator>().enabled = true;
                    CAR11_WIPERS1.GetComponent<AudioSource>().mute = false;
                    // Screen rain is fixed at 9 while it rains and reset to 0 in the RAIN OFF
                    // branch.
                    RAIN_FX2.GetComponent<ParticleEmitter>().minEmission = 9;
                    RAIN_FX2.GetComponent<ParticleEmitter>().maxEmission = 9;
                }
                if (RAIN_FX.GetComponent<ParticleEmitter>().minEmission < 60)
                {
                    // Emission ramps toward 60 and can overshoot it by one step.
                    RAIN_FX.GetComponent<ParticleEmitter>().minEmission += Time.deltaTime * 120;
                }
                if (RAIN_FX.GetComponent<ParticleEmitter>().maxEmission < 60)
                {
                    RAIN_FX.GetComponent<ParticleEmitter>().maxEmission += Time.deltaTime * 120;
                }
            }
            //CHANGE WEATHER

            if (weather_changer == 1)
            {

                // Leaving rain forces the next weather to CLEAR. During the day it also spawns the
                // rainbow. The rainbow is created at this object's transform and then moved to the
                // world origin.
                if (Game.WEATHER == "RAIN") //если дождь
                {
                    //rainbow effect если день
                    if (Game.DAY)
                    {
                        GameObject rainbow = Instantiate(RAINBOW, transform.position, transform.rotation) as GameObject;
                        rainbow.transform.position = new Vector3(0f, 0f, 0f);
                    }
                    weather_random_PRIORITET = 1;
                }

                if (Game.WEATHER == "FOG")
                {
                    // Fog, like rain, is always followed by CLEAR.
                    weather_random_PRIORITET = 1;
                }
                //если затуманненый вечер не выпадет дождь
                if (weather_random_PRIORITET == 0)
                {
                    weather_random_RR = Random.Range(1, 3);
                    weather_random = Random.Range(0, 3);
                    if (weather_random == 1 & weather_random_RR == 1) //если дождь
                    {
                        weather_random = 1;
                    }
                    else
                    {
                        weather_random = 2;
                    }
                }
                if (weather_random_PRIORITET == 1)
                {
                    // Overrides any draw, so leaving RAIN or FOG always gives CLEAR.
                    weather_random = 0;
                }

                //выбираем погоду если была выбрана какая то раньше выбираем другую
                if (weather_random == 0)
                {
                    Game.WEATHER = "CLEAR";
                }
                if (weather_random == 1)
                {
                    Game.WEATHER = "FOG";
                }
                if (weather_random == 2)
                {
                    Game.WEATHER = "RAIN";
                }

                //меняем погоду
                Change_Weather();

                //сбрасываем до дефолта
                weather_changer = 0;
                weather_random = 0;
                weather_random_PRIORITET = 0;
                // A fresh delay of 80 to 149 is drawn for the next change.
                weather_random_delay = Random.Range(80, 150);

            }
            //меняем время погоды
            weather_changer_time += Time.deltaTime*9;
            // Checking weather_changer == 0 makes the trigger fire once, until the selection block
            // above handles it and resets the flag.
            if (weather_changer_time > weather_random_delay & weather_changer == 0)
            {
                weather_changer_time = 0;
                weather_changer = 1;
            }

        }
    }

    /// <summary>
    /// Shows exactly one weather icon and sets the sky type for CLEAR, FOG or RAIN. RAIN maps to
    /// Storm. Any other string leaves the icons and sky unchanged.
    /// </summary>
    void Change_Weather()
    {
        if (Game.WEATHER == "CLEAR")
        {
            WEATHER_ICO_SUN.SetActive(true);
            WEATHER_ICO_RAIN.SetActive(false);
            WEATHER_ICO_FOG.SetActive(false);
            SKY.GetComponent<TOD_Weather>().Weather = TOD_Weather.WeatherType.Clear;
        }
        if (Game.WEATHER == "FOG")
        {
            WEATHER_ICO_SUN.SetActive(false);
            WEATHER_ICO_RAIN.SetActive(false);
            WEATHER_ICO_FOG.SetActive(true);
            SKY.GetComponent<TOD_Weather>().Weather = TOD_Weather.WeatherType.Fog;
        }
        if (Game.WEATHER == "RAIN")
        {
            WEATHER_ICO_SUN.SetActive(false);
            WEATHER_ICO_RAIN.SetActive(true);
            WEATHER_ICO_FOG.SetActive(false);
            SKY.GetComponent<TOD_Weather>().Weather = TOD_Weather.WeatherType.Storm;
        }
    }
}
