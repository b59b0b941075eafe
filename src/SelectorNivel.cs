/*
 * Handles the level and difficulty menus. A level button stores its zero-based index in
 * Precarga.Nivel and opens the difficulty panel. A difficulty button then starts loading through
 * Precarga when PlayerPref.intentos is above zero. With no attempts left, it loads a rewarded
 * video and shows the ad panel with the menu canvas disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class SelectorNivel : MonoBehaviour {
    public static int Nivel;
    public Button bt;
    public Text Blocked;
    public Precarga pre;
    public GameObject panel_dificultad;
    public string NameNivel;
    public Canvas ui;
    public GameObject panel_publicidad;
    public AudioSource soni;
    public AudioClip sonidito;
    public Anuncio publicidad;

    // Use this for initialization
    void Start () {
       ui.GetComponent<Canvas>();
        soni = GetComponent<AudioSource>();
        // The scene must contain an object named Publicidad with an Anuncio component; otherwise
        // Find returns null and this line throws.
        publicidad = GameObject.Find("Publicidad").GetComponent<Anuncio>();
    }
	
	/// <summary>
	/// Button n stores n minus 1, so nivel1 stores 0 and nivel7 stores 6.
	/// </summary>
	public void nivel1(){
        soni.PlayOneShot(sonidito);
        Precarga.Nivel = 0;
        panel_dificultad.SetActive(true);
	}
	public void nivel2(){
        soni.PlayOneShot(sonidito);
        Precarga.Nivel = 1;
        panel_dificultad.SetActive(true);
    }
	public void nivel3(){
        soni.PlayOneShot(sonidito);
        Precarga.Nivel = 2;
        panel_dificultad.SetActive(true);
    }
	public void nivel4(){
        soni.PlayOneShot(sonidito);
        Precarga.Nivel = 3;
        panel_dificultad.SetActive(true);
    }
	public void nivel5(){
        soni.PlayOneShot(sonidito);
        Precarga.Nivel = 4;
        panel_dificultad.SetActive(true);
    }
	public void nivel6(){
        soni.PlayOneShot(sonidito);
        Precarga.Nivel = 5;
        panel_dificultad.SetActive(true);
    }
	public void nivel7()
    {
        soni.PlayOneShot(sonidito);
        Precarga.Nivel = 6;
        panel_dificultad.SetActive(true);
    }




	public void Cerrar_dificultad()
    {
        soni.PlayOneShot(sonidito);
        panel_dificultad.SetActive(false);
        // Closing the panel resets the pending level to 0, the same index nivel1 uses.
        Precarga.Nivel = 0;
    }
	public void MandarCarga()
    {
        soni.PlayOneShot(sonidito);

        // The chosen difficulty (1 easy, 2 medium, 3 hard) is stored in PlayerPref.Dificultad, and
        // Vida_PLayer reads it to set starting health. Only this easy path also sets DarIntentos
        // to zero.
        if (PlayerPref.intentos > 0)
        {
            pre.SendMessage("NivelS");
            PlayerPref.Dificultad = 1;
            panel_dificultad.SetActive(false);
            PlayerPref.DarIntentos = 0;
        }
        else {
            publicidad.CargarVideo();
            panel_publicidad.SetActive(true);
            panel_dificultad.SetActive(false);
            ui.enabled = false;
        }
    }
    public void MandarCargamedio()
    {
        soni.PlayOneShot(sonidito);

        if (PlayerPref.intentos > 0)
        {
            pre.SendMessage("NivelS");
            PlayerPref.Dificultad = 2;
            panel_dificultad.SetActive(false);
        }
        else
        {
            publicidad.CargarVideo();
            panel_publicidad.SetActive(true);
            panel_dificultad.SetActive(false);
            ui.enabled = false;
        }
    }
    public void MandarCargadificil()
    {
        soni.PlayOneShot(sonidito);

        if (PlayerPref.intentos > 0)
        {
            pre.SendMessage("NivelS");
            PlayerPref.Dificultad = 3;
            panel_dificultad.SetActive(false);
        }
        else
        {
            publicidad.CargarVideo();
            panel_publicidad.SetActive(true);
            panel_dificultad.SetActive(false);
            ui.enabled = false;
        }
    }
}
