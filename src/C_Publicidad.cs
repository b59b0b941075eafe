/*
 * Drives the rewarded-video panel. Opening it hides the menu canvas and asks the Anuncio script to
 * load a video. The watch button stays disabled with a localized wait text until Anuncio reports
 * VideoListo. Accepting sets the player's attempts to 5 and hands them to PlayerPref, while
 * cancelling only closes the panel. Vervideo and Panel_publicida both rely on the delayed Anuncio
 * lookup having already run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class C_Publicidad : MonoBehaviour
{
    public GameObject p_publicidad;
    public Canvas p_menu;  // aqui el panel menu desactivado en esta escena
    public GameObject Video;
    public GameObject gracias;
    public GameObject sorry;
    public GameObject Publicidad;

    public AudioSource soni;
    public AudioClip sonidito;

    public Anuncio Publi;
    public Button wach;
    public Text Watch;
 
    // aqui es el inicio del panel de publicidad 
    void Start()
    {

        soni = GetComponent<AudioSource>();
        // The lookup is deferred one second through Invoke; until it runs, Publi keeps its
        // Inspector value, and Update skips the button logic while that is empty.
        Invoke("BuscarEnlace", 1.0f);

    }

    //buscar script que lee el enlace  del los anuncios
    public void BuscarEnlace()
    {
        Publi = GameObject.Find("Publicidad").GetComponent<Anuncio>();
       
    }

    private void Update()
    {


        if (Publi != null)
        {
            if (Publi.VideoListo == false)
            {
                if (PlayerPref.Idioma == "Espanol")
                {
                    Watch.text = "Espera porfavor...";
                }
                else {
                    Watch.text = "Please Wait...";
                }
                // The button stays non-interactable until the video is ready, so the player cannot
                // request it early.
                wach.interactable = false;
            }
            else {
            
                if (PlayerPref.Idioma == "Espanol")
                {
                    Watch.text = "Ver Video";
                }
                else {
                    Watch.text = "Watch Video";
                }

                wach.interactable = true;
            }
        }
        
        
    }



    //aqui el boton cancelar anuncio   los audio  son para mantener los sonidos de publicidad 

    public void Cancelar()
    {
        soni.PlayOneShot(sonidito);
        p_publicidad.SetActive(false);
        p_menu.enabled = true;
        sorry.SetActive(false);
        gracias.SetActive(false);

    }

    //aqui el boton aceptar de los anuncios 
    public void Accept()
    {
        soni.PlayOneShot(sonidito);
        p_publicidad.SetActive(false);
        p_menu.enabled = true;
        sorry.SetActive(false);
        gracias.SetActive(false);
        PlayerPref.intentos = 5; // es para que al terminar los anuncios te queden 5 intentos
        // The new attempt count goes to PlayerPref.AplicaDatos right after it is set, unlike in
        // Cancelar.
        PlayerPref.AplicaDatos();

    }

    //aqui va la funcion para que el ciente solo vea la publicidad que solicite 
    public void Vervideo()
    {
        Publi.VideoRecompensa();
    }
    //aqui se abre el panel de publcidad
    public void Panel_publicida()
    {
        // Loading starts before the panel shows, so Update can enable the button once Anuncio
        // flips VideoListo.
        Publi.CargarVideo();
        soni.PlayOneShot(sonidito);
        soni.PlayOneShot(sonidito);
        p_publicidad.SetActive(true);
        p_menu.enabled = false;
    }

}
