/*
 * Shows on the watch button whether a reward video is ready, in Spanish or English. It first finds
 * the Anuncio on the object named Publicidad one second after start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Paravervideo : MonoBehaviour {

    public Anuncio Publi;
    public Text Watch;
    public Button wach;
    void Start()
    {
        Invoke("BuscarEnlace", 1);
    }
    public void BuscarEnlace()
    {
        Publi = GameObject.Find("Publicidad").GetComponent<Anuncio>();
    }

    void Update()
    {
        // Until BuscarEnlace has run, Publi is null and the button is left alone. After that, a
        // video that is not ready makes the button non-interactive.
        if (Publi != null)
        {
            if (!Publi.VideoListo)
            {
                if (PlayerPref.Idioma == "Espanol")
                {
                    Watch.text = "Espera porfavor...";
                }
                else
                {
                    Watch.text = "Please Wait...";
                }
                wach.interactable = false;
            }
            else
            {
                if (PlayerPref.Idioma == "Espanol")
                {
                    Watch.text = "Ver Video";
                }
                else
                {
                    Watch.text = "Watch Video";
                }
                wach.interactable = true;
            }
        }
    }
}
