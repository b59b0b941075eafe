/*
 * Runs the main menu. It switches between the main, options and warning panels, toggles the music
 * and effects flags in PlayerPref, pauses on Escape, loads the Menu scene, quits, and resets saved
 * progress. Start gets the click source, the music source on the object named Sonido and the
 * loader on Pantalla_carga. It then sets the toggles from the stored flags, where a stored 1 means
 * off. Most buttons play the click clip before doing anything else.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class Manager_Menu : MonoBehaviour {

    public GameObject Panel_Principal;
    public GameObject Panel_opciones;
    public GameObject Pantalla_de_carga;
    public Toggle Musica; public Toggle Fx; public AudioSource Mute; public AudioSource Clic;
    public AudioClip Sonidito;
    public GameObject Pnl_Advertencia;
    public GameObject RestoreData;
    int ban = 0;
    public GameObject Panelpause;
    Precarga pre;


    void Update()
    {

        // Every frame schedules Reproducir 0.3 s ahead, so the music source is enabled again
        // shortly after any frame where the stored sound flag is not 1.
        Invoke("Reproducir", 0.3f);

        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Pause();
        }

        // The 0 key resets saved data at once, without the 1.5 s delay that Reinicio adds.
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            RestablecerDatos();
        }
    }
    void Reproducir()
    {
        if (PlayerPref.Sonido != 1)
        {
            Mute.enabled = true;
        }
    }

    void Start()
    {
        
        Clic = GetComponent<AudioSource>();
        Mute = GameObject.Find("Sonido").GetComponent<AudioSource>();
        pre = GameObject.Find("Pantalla_carga").GetComponent<Precarga>();
        // Sonido and Efex store 1 for muted, so each toggle shows the opposite: a stored 1 gives
        // an unchecked toggle.
        if (PlayerPref.Sonido == 1)
        {
            Musica.isOn = false;
        }
        else
        {
            Musica.isOn = true;
        }

        if (PlayerPref.Efex == 1)
        {
            Fx.isOn = false;
        }
        else
        {
            Fx.isOn = true;
        }

     
    }

    /// <summary>
    /// ban counts presses: the first shows the pause panel, and the second sets ban back to 0 and
    /// hides it, so Escape and the button alternate.
    /// </summary>
    public void Pause()
    {
        Clic.PlayOneShot(Sonidito);
        ban = ban + 1;
        if (ban == 1)
        {
            Panelpause.SetActive(true);
        }
        else if (ban > 1)
        {
            ban = 0;
            Panelpause.SetActive(false);
        }
    }
    /// <summary>
    /// Reads the toggle after it has changed: on resumes the paused music and stores 0, off pauses
    /// it and stores 1.
    /// </summary>
    public void DesactivarSonido()
    {
        Clic.PlayOneShot(Sonidito);
        if (Musica.isOn)
        {
            Mute.UnPause();
            PlayerPref.Sonido = 0;
        }
        else
        {
            Mute.Pause();
            PlayerPref.Sonido = 1;
        }
    }

    public void Desactivarfx()
    {
        Clic.PlayOneShot(Sonidito);
        if (Fx.isOn)
        {
            PlayerPref.Efex = 0;
        }
        else
        {
            PlayerPref.Efex = 1;
        }
    }


    /// <summary>
    /// Sets the scene name on the loader first, then sends it Iniciar through irmenu 0.2 s later.
    /// </summary>
    public void Iniciar_Campana()
    {
        Clic.PlayOneShot(Sonidito);
        pre.LevelToLoad = "Menu";
        Invoke("irmenu", 0.2f);
    }
    void irmenu()
    {
        pre.SendMessage("Iniciar");
    }

    public void Salir()
    {
        Clic.PlayOneShot(Sonidito);
        Application.Quit();
    }

    public void ActivarOpciones()
    {
        Panel_Principal.SetActive(false);
        Panel_opciones.SetActive(true);
        Clic.PlayOneShot(Sonidito);
    }
    public void ActivarMenu()
    {
        Clic.PlayOneShot(Sonidito);
        Panel_Principal.SetActive(true);
        Panel_opciones.SetActive(false);

    }

    public void AbrirVentanaAd()
    {
        Clic.PlayOneShot(Sonidito);
        Pnl_Advertencia.SetActive(true);
        Panel_Principal.SetActive(false);
    }

    public void cerrarventanaad()
    {
        Clic.PlayOneShot(Sonidito);
        Pnl_Advertencia.SetActive(false);
        RestoreData.SetActive(false);
        Panel_Principal.SetActive(true);
        PlayerPref.AplicaDatos();
    }

    /// <summary>
    /// Sets score, experience, stars, wins, star flags, rank unlock flags and other stored values
    /// back to their starting values, with attempts at 5 and Maxvalue at 100. It then shows the
    /// RestoreData panel; cerrarventanaad hides that panel and calls PlayerPref.AplicaDatos.
    /// </summary>
    void RestablecerDatos()
    {
        Clic.PlayOneShot(Sonidito);
        PlayerPref.score = 0;
        PlayerPref.Experiencia = 0f;
        PlayerPref.intentos = 5;
        PlayerPref.Maxvalue = 100f;
        PlayerPref.rango =0;
        PlayerPref.PrimeraEntrada = 0;
        PlayerPref.Win_N1 = 0;
        PlayerPref.Win_N2 = 0;
        PlayerPref.Win_N3 = 0;
        PlayerPref.Win_N4 = 0;
        PlayerPref.Win_N5 = 0;
        PlayerPref.Win_N6 = 0;
        PlayerPref.Win_N7 = 0;
        PlayerPref.Estrellas = 0;
        PlayerPref.Seleccionidioma = 0;
        PlayerPref.estrella1 = 0;
        PlayerPref.estrella2 = 0;
        PlayerPref.estrella3 = 0;
        PlayerPref.estrella4 = 0;
        PlayerPref.estrella5 = 0;
        PlayerPref.estrella6 = 0;
        PlayerPref.estrella7 = 0;
        PlayerPref.estrella8 = 0;
        PlayerPref.estrella9 = 0;
        PlayerPref.estrella10 = 0;
        PlayerPref.estrella11 = 0;
        PlayerPref.estrella12 = 0;
        PlayerPref.estrella13 = 0;
        PlayerPref.estrella14 = 0;
        PlayerPref.estrella15 = 0;
        PlayerPref.estrella16 = 0;
        PlayerPref.estrella17 = 0;
        PlayerPref.estrella18 = 0;
        PlayerPref.estrella19 = 0;
        PlayerPref.estrella20 = 0;
        PlayerPref.estrella21 = 0;
        PlayerPref.Panelrobot = 0;
        PlayerPref.rango3 = 0;
        PlayerPref.rango5 = 0;
        PlayerPref.rango6 = 0;
        PlayerPref.rango10 = 0;
        PlayerPref.Vibracion = 0;   
        RestoreData.SetActive(true);
    }

    public void Reinicio()
    {
        Clic.PlayOneShot(Sonidito);
        Invoke("RestablecerDatos",1.5f);
        
    }

}
