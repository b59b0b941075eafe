/*
 * Handles the pause menu: switching between the pause, options and quit-warning panels, leaving
 * for the menu scene, and setting music and effects volume. Start caches the AudioSource and the
 * Anuncio on the object named "Publicidad", so the panel and exit handlers depend on Start having
 * run.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;




public class M_Pause : MonoBehaviour

{
    public GameObject p_options;
    public GameObject p_pause;
    public GameObject p_Advertenciasalir;
    public GameObject pantalla_Carga_regreso;
    public GameObject Pantalla_negra_regreso;
    public GameObject Textoloading;

    public Precarga pre;
    private void Start()
    {
        soni = GetComponent<AudioSource>();
        BuscarEnlace();
        
    }

    /// <summary>
    /// These fields are static, so the last slider values outlive this component and the scene and
    /// can be read from other classes.
    /// </summary>
    public static float VolumenMusica;
    public static float volumenEfectos;

    #region Sonido
    public AudioMixer Audio;
    public AudioSource soni;
    public AudioClip sonidito;
    #endregion
    public void BuscarEnlace()
    {
        Publicidad = GameObject.Find("Publicidad").GetComponent<Anuncio>();
    }

    public Anuncio Publicidad;

    public void RegresoPause()
    {
        p_options.SetActive(false);
        p_pause.SetActive(true);
        soni.PlayOneShot(sonidito);
    }
    public void Options()
    {
        soni.PlayOneShot(sonidito);
        p_options.SetActive(true);
        p_pause.SetActive(false);

    }
    public void Deseasalir()
    {
        soni.PlayOneShot(sonidito);
        p_options.SetActive(false);
        p_pause.SetActive(false);
        p_Advertenciasalir.SetActive(true);
    }

    public void C_no()
    {
        soni.PlayOneShot(sonidito);
        p_options.SetActive(false);
        p_pause.SetActive(true);
        p_Advertenciasalir.SetActive(false);
    }
    
    public void regresoanim()
    {
        soni.PlayOneShot(sonidito);
        // Time.timeScale is global and persists across scenes, so it is reset to 1 before leaving.
        Time.timeScale = 1f;
        Pantalla_negra_regreso.SetActive(true);
        PlayerPref.AplicaDatos();
        Publicidad.Ocultar();
        



    }
    public void Regreso()
    {
        soni.PlayOneShot(sonidito);
        PlayerPref.Dificultad = 0;
        Publicidad.Ocultar();
        pantalla_Carga_regreso.SetActive(true);
        Textoloading.SetActive(true);
        Time.timeScale = 1f;
        // SendMessage calls any method named Iniciar on pre's GameObject. LevelToLoad is set first
        // so that method sees the scene name.
        pre.LevelToLoad = "Menu";
        pre.SendMessage("Iniciar");
        PlayerPref.AplicaDatos();
    }
    public void Musica(float Datos)
    {

        // The slider value goes to the exposed mixer parameter without conversion, so the slider's
        // range must match that parameter's units.
        Audio.SetFloat("VolumenMusica", Datos);
        VolumenMusica = Datos;
    }

    public void Efectos(float Datos)
    {
        Audio.SetFloat("VolumenEfectos", Datos);
        volumenEfectos = Datos;
    }

}
