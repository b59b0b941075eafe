/*
 * Handles the retry and return choices shown after a level is lost. Reintenta reloads the current
 * Nivel_N scene after one second at the cost of one attempt; with none left, it loads a video
 * through Publicidad and swaps the lose panel for the ad button, and RecojioIntentos and
 * CanceloVideo close that path. Regreso hands the trip back to the menu to a Precarga instance.
 * The NivelN loaders save PlayerPref right after requesting their load.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reintentos : MonoBehaviour
{
    public GameObject pantalla_negra;
    public GameObject Pantalla_negra_regreso;
    public GameObject pantalla_Carga_regreso;
    public GameObject Textoloading;
    public GameObject Reintentar;
    public GameObject Regresar;
    public Camera cam;
    public GameObject BotonPublicidad;
    public GameObject PanelPerdedor;
    public GameObject Gracias;
    public GameObject Sorry;
    public Precarga pre;
    public Enlace Publicidad;

    /// <summary>
    /// Shows pantalla_negra only while attempts remain.
    /// </summary>
    public void CerrarVentana()
    {
        if (PlayerPref.intentos > 0)
        {
            pantalla_negra.SetActive(true);
        }
    }
    void Start()
    {
        Reintentar.SetActive(true);
        Regresar.SetActive(true);
    }

    /// <summary>
    /// Sets attempts to 5, replacing whatever count there was, and brings back the lose panel so
    /// Reintenta can be pressed again.
    /// </summary>
    public void RecojioIntentos()
    {
        PlayerPref.intentos = 5;
        BotonPublicidad.SetActive(false);
        Gracias.SetActive(false);
        PanelPerdedor.SetActive(true);
    }
    public void CanceloVideo()
    {
        PanelPerdedor.SetActive(true);
        BotonPublicidad.SetActive(false);
        Sorry.SetActive(false);
        Gracias.SetActive(false);
    }
    public void Reintenta()
    {
        if (PlayerPref.intentos > 0)
        {
            // Invoke counts scaled time, so timeScale goes back to 1; otherwise the one-second
            // delay would never end while the game is paused. Hiding the buttons stops a second
            // tap from spending another attempt. The string given to Invoke must match a method
            // name below, and scenes other than Nivel_1 to Nivel_7 do nothing here.
            if (Application.loadedLevelName == "Nivel_1")
            {
                Invoke("Nivel1", 1);
                PlayerPref.intentos--;
                Time.timeScale = 1;
                Reintentar.SetActive(false);
                Regresar.SetActive(false);
            }
            if (Application.loadedLevelName == "Nivel_2")
            {
                Invoke("Nivel2", 1);
                PlayerPref.intentos--;
                Time.timeScale = 1;
                Reintentar.SetActive(false);
                Regresar.SetActive(false);
            }
            if (Application.loadedLevelName == "Nivel_3")
            {
                Invoke("Nivel3", 1);
                PlayerPref.intentos--;
                Time.timeScale = 1;
                Reintentar.SetActive(false);
                Regresar.SetActive(false);
            }
            if (Application.loadedLevelName == "Nivel_4")
            {
                Invoke("Nivel4", 1);
                PlayerPref.intentos--;
                Time.timeScale = 1;
                Reintentar.SetActive(false);
                Regresar.SetActive(false);
            }
            if (Application.loadedLevelName == "Nivel_5")
            {
                Invoke("Nivel5", 1);
                PlayerPref.intentos--;
                Time.timeScale = 1;
                Reintentar.SetActive(false);
                Regresar.SetActive(false);
            }
            if (Application.loadedLevelName == "Nivel_6")
            {
                Invoke("Nivel6", 1);
                PlayerPref.intentos--;
                Time.timeScale = 1;
                Reintentar.SetActive(false);
                Regresar.SetActive(false);
            }
            if (Application.loadedLevelName == "Nivel_7")
            {
                Invoke("Nivel7", 1);
                PlayerPref.intentos--;
                Time.timeScale = 1;
                Reintentar.SetActive(false);
                Regresar.SetActive(false);
            }

        }
        else if (PlayerPref.intentos <= 0)
        {
            Publicidad.CargarVideo();
            BotonPublicidad.SetActive(true);
            PanelPerdedor.SetActive(false);
        }
    }
    /// <summary>
    /// Restores normal time and saves state while showing the return screen. No scene is loaded
    /// here.
    /// </summary>
    public void regresoanim()
    {
        Pantalla_negra_regreso.SetActive(true);
        Publicidad.OcultarBanner();
        Time.timeScale = 1;
        PlayerPref.AplicaDatos();
    }
    /// <summary>
    /// Resets difficulty before leaving. Precarga.Iniciar then plays its sound and loads the scene
    /// named Menu.
    /// </summary>
    public void Regreso()
    {
        PlayerPref.Dificultad = 0;
        Textoloading.SetActive(true);
        pantalla_Carga_regreso.SetActive(true);
        Time.timeScale = 1;
        pre.LevelToLoad = "Menu";
        pre.SendMessage("Iniciar");


    }
    // cargador de Escenas
    public void Nivel1()
    {
        // The save that follows the load request stores the attempt already spent in Reintenta.
        Application.LoadLevel("Nivel_1");

        PlayerPref.AplicaDatos();
    }
    public void Nivel2()
    {
        Application.LoadLevel("Nivel_2");
        PlayerPref.AplicaDatos();
    }
    public void Nivel3()
    {
        Application.LoadLevel("Nivel_3");
        PlayerPref.AplicaDatos();
    }
    public void Nivel4()
    {
        Application.LoadLevel("Nivel_4");
        PlayerPref.AplicaDatos();
    }
    public void Nivel5()
    {
        Application.LoadLevel("Nivel_5");
        PlayerPref.AplicaDatos();
    }
    public void Nivel6()
    {
        Application.LoadLevel("Nivel_6");
        PlayerPref.AplicaDatos();
    }
    public void Nivel7()
    {
        Application.LoadLevel("Nivel_7");
        PlayerPref.AplicaDatos();
    }

    public void Nivel8()
    {

    }
    public void Nivel9()
    {

    }
    public void Nivel10()
    {

    }
}
