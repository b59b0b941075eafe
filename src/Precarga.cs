/*
 * Drives scene changes behind a loading screen. It starts an asynchronous load and writes a
 * percentage into a text label each frame until the load finishes. Awake picks the target for the
 * Inicio and Idioma scenes, and Update starts those loads by itself. NivelS, RegresoMenu and
 * Iniciar start loads on demand, and NivelS spends one of PlayerPref.intentos. The static Nivel
 * chooses which level NivelS opens.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Precarga : MonoBehaviour
{
    public string LevelToLoad;
    /// <summary>
    /// Index of the level that NivelS opens: 0 to 6 map to Nivel_1 through Nivel_7.
    /// </summary>
    public static int Nivel;
    /// <summary>
    /// Assigned in the first step of DisplayLoadingScreen. Update checks it for null so each
    /// automatic load is started only once.
    /// </summary>
    AsyncOperation async;
    public GameObject Background;
    public GameObject Menu;
    public Text text;
    public GameObject iuMenu;
    int ProcesoCarga = 0;
    public AudioSource soni;
    public AudioClip sonidito;
    Precarga pre;
    void Start() {

        soni = GetComponent<AudioSource> ();
      
        if (PlayerPref.PrimeraEntrada == 0) {
            PlayerPref.intentos = 5;
        }
    }

    void Awake()
    {

        // Inicio goes to language selection while Seleccionidioma is 0, and straight to
        // Menu_Principal otherwise.
        if (Application.loadedLevelName == "Inicio")
        {
            if (PlayerPref.Seleccionidioma == 0)
            {
                LevelToLoad = "Idioma";
            }
            else {
                LevelToLoad = "Menu_Principal";

            }
        }
        if (Application.loadedLevelName == "Idioma")
        {
            LevelToLoad = "Menu_Principal";

        }
    }
 
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "Menu")
        {
            RegresoMenu();
        }
        // StartCoroutine runs DisplayLoadingScreen up to its first yield at once, so async is
        // already set within this frame and the next Update does not start a second load.
        if (Application.loadedLevelName == "Inicio" && async == null)
        {
            StartCoroutine(DisplayLoadingScreen(LevelToLoad));


        }
        if (Application.loadedLevelName == "Idioma" && async == null)
        {
            StartCoroutine(DisplayLoadingScreen(LevelToLoad));


        }
        // Hides Menu whenever the loading Background is showing. Background must be assigned
        // whenever Menu is.
        if (Menu != null)
        {
            if (Background.activeInHierarchy)
            {
                Menu.SetActive(false);
            }
            else
            {
                Menu.SetActive(true);
            }
        }
    }
    /// <summary>
    /// This method is private and is reached from Reintentos.Regreso through SendMessage after that
    /// method sets LevelToLoad, so its name must stay as it is.
    /// </summary>
    void Iniciar()
    {
        soni.PlayOneShot (sonidito);
        iuMenu.SetActive (false);
        Background.SetActive(true);
        text.gameObject.SetActive(true);
        StartCoroutine(DisplayLoadingScreen(LevelToLoad));
    }

    IEnumerator DisplayLoadingScreen(string level)
    {
        async = Application.LoadLevelAsync(level);
        text.gameObject.SetActive(true);
        Background.SetActive(true);

        while (!async.isDone)
        {
            


            // progress runs from 0 to 1, so 0.456 shows as 45%. The loop ends as soon as isDone is
            // true, so the label keeps the last value drawn before that.
            ProcesoCarga = (int)(async.progress*100);
            if (PlayerPref.Idioma == "Espanol")
            {
                
                text.text = "Cargando " + ProcesoCarga + "%";
            }
            else
            {
                
                text.text = "Loading " + ProcesoCarga + "%";
            }
            
            yield return null;
        }
    }


    public void NivelS()
    {
        soni.PlayOneShot (sonidito);
      
        // With no attempts left, only the click sound plays. A Nivel outside 0 to 6 matches no
        // case, so nothing loads and no attempt is spent.
        if (PlayerPref.intentos > 0) {


            switch (Nivel) {

                case 0:
                    LevelToLoad = "Nivel_1";
                    if (LevelToLoad != null)
                    {
                        StartCoroutine(DisplayLoadingScreen(LevelToLoad));

                    }
                    PlayerPref.intentos--;
                    break;

                case 1:
                    LevelToLoad = "Nivel_2";
                    if (LevelToLoad != null)
                    {
                        StartCoroutine(DisplayLoadingScreen(LevelToLoad));

                    }
                    PlayerPref.intentos--;
                    break;
                case 2:
                    LevelToLoad = "Nivel_3";
                    if (LevelToLoad != null)
                    {
                        StartCoroutine(DisplayLoadingScreen(LevelToLoad));

                    }
                    PlayerPref.intentos--;
                    break;
                case 3:
                    LevelToLoad = "Nivel_4";
                    if (LevelToLoad != null)
                    {
                        StartCoroutine(DisplayLoadingScreen(LevelToLoad));

                    }
                    PlayerPref.intentos--;
                    break;
                case 4:
                    LevelToLoad = "Nivel_5";
                    if (LevelToLoad != null)
                    {
                        StartCoroutine(DisplayLoadingScreen(LevelToLoad));

                    }
                    PlayerPref.intentos--;
                    break;
                case 5:
                    LevelToLoad = "Nivel_6";
                    if (LevelToLoad != null)
                    {
                        StartCoroutine(DisplayLoadingScreen(LevelToLoad));

                    }
                    PlayerPref.intentos--;
                    break;
                case 6:
                    LevelToLoad = "Nivel_7";
                    if (LevelToLoad != null)
                    {
                        StartCoroutine(DisplayLoadingScreen(LevelToLoad));

                    }
                    PlayerPref.intentos--;
                    break;
                

        }
    }
        
    }
      
    /// <summary>
    /// Returns to Menu_Principal without spending an attempt. Update also calls it when Escape is
    /// pressed in the scene named Menu.
    /// </summary>
    public void RegresoMenu() {
        soni.PlayOneShot (sonidito);
        LevelToLoad = "Menu_Principal";

        Background.SetActive(true);
        text.gameObject.SetActive(true);
        if (LevelToLoad != null)
        {
            StartCoroutine(DisplayLoadingScreen(LevelToLoad));

        }
    }
}
