/*
 * Picks the background track from the wave number in SpawnEnemigo and fades out the previous track
 * before enabling the next. It also carries the mixer volumes between PlayerPref and the pause
 * menu. Start finds the object named Spawn and applies the stored music and effects levels to the
 * mixer and sliders. Update then copies the values from M_Pause back into PlayerPref every frame.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class ManagerSonidos : MonoBehaviour {

    public AudioSource Sonidoa1;
    public AudioSource Sonidoa2;
    public AudioSource Sonidoa3;
    public AudioSource Sonidoa4;
    public AudioMixerSnapshot VolumenAlto;
    public AudioMixerSnapshot VolumenBajo;
    public SpawnEnemigo Spawn;

    float musicaGeneral;
    float EfectoGeneral;

    public AudioMixer musica;
    public Slider musicasli;
    public Slider efectossli;



    void Start()
    {
        Spawn = GameObject.Find("Spawn").GetComponent<SpawnEnemigo>();
        musica.SetFloat("VolumenMusica", PlayerPref.musica);
        musica.SetFloat("VolumenEfectos",PlayerPref.efectos);
        musicasli.value = PlayerPref.musica;
        efectossli.value = PlayerPref.efectos;
    }

    void Update()
    {
        PlayerPref.musica = M_Pause.VolumenMusica;
        PlayerPref.efectos = M_Pause.volumenEfectos;
        // Waves 0–9 use the first source, 10–19 the second, 20–27 the third and 28 onward the
        // fourth. Volume drops by one per second, so a source at volume 1 goes silent in about a
        // second before the next one is enabled.
        if (Spawn.ola < 10)
        {
            Sonidoa1.enabled = true;
            Sonidoa2.enabled = false;
            Sonidoa3.enabled = false;
            Sonidoa4.enabled = false;

        }

        if (Spawn.ola > 9 && Spawn.ola < 20)
        {
            Sonidoa1.volume = Sonidoa1.volume - Time.deltaTime;
            if (Sonidoa1.volume <= 0)
            {
                Sonidoa1.enabled = false;
                Sonidoa2.enabled = true;
                Sonidoa3.enabled = false;
                Sonidoa4.enabled = false;
                Sonidoa1.volume = 0;
            }
        }
        if(Spawn.ola > 19 && Spawn.ola < 28)
        {
            Sonidoa2.volume = Sonidoa2.volume - Time.deltaTime;
            if(Sonidoa2.volume <= 0)
            {
                Sonidoa1.enabled = false;
                Sonidoa2.enabled = false;
                Sonidoa3.enabled = true;
                Sonidoa4.enabled = false;
                Sonidoa2.volume = 0;
            }
        }
        if(Spawn.ola > 27)
        {
            Sonidoa3.volume = Sonidoa3.volume - Time.deltaTime;
            if(Sonidoa3.volume <= 0)
            {
                Sonidoa1.enabled = false;
                Sonidoa2.enabled = false;
                Sonidoa3.enabled = false;
                Sonidoa4.enabled = true;
                Sonidoa3.volume = 0;
            }
        }

             // Past wave 32, the last track gains one pitch unit per second until it goes above
             // 1.12; starting from pitch 1, that takes about 0.12 s.
             if(Spawn.ola > 32 && Sonidoa4.pitch <=1.12)
             {
                 Sonidoa4.pitch = Sonidoa4.pitch + Time.deltaTime;
             }
        
    }
}
