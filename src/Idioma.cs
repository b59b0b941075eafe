/*
 * Runs the language selection screen. Espa and engli relabel the screen, play the matching
 * animations and record the choice in DateIdioma. Sig then stores that choice, together with
 * first-run flags, in PlayerPref and applies it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Idioma : MonoBehaviour
{

    [Header("Español")]
    public Text Esp;
    public Text Ing;
    public Text Titulo;
    public Text Siguiente;
    public Animation Epañol;
    public Animation Ingles;
    public Animation PNe;
    public int Contador;
    public GameObject PC;
    public string DateIdioma;
    // Use this for initialization



    void Start()
    {

    }

    void Awake()
    {
        
    }

    public void Espa()
    {

        // The exact value Espanol, written without the ñ, is what Idioma_panelesAdvertencia
        // compares against.
        DateIdioma = "Espanol";
        Epañol.Play("Epanol");
        Ingles.Play("InglesIn");
        Esp.text = "Español";
        Ing.text = "Ingles";
        Siguiente.text = "Siguiente";
        Titulo.text = "Selecciona tu idioma";
    }

    public void engli()
    {
        Epañol.Play("RegresoEspamnol");
        Ingles.Play("Ingles");
        Esp.text = "Spanish";
        Ing.text = "English";
        Siguiente.text = "Next";
        Titulo.text = "Select your language";
        DateIdioma = "Ingles";
    }

    public void PN()
    {
        PNe.Play("pnegra");
    }

    public void Sig()
    {
        // Saves whichever language was picked last, since only Espa and engli change DateIdioma.
        PC.SetActive(true);
        PlayerPref.PrimeraEntrada = 1;
        PlayerPref.Seleccionidioma = 1;
        PlayerPref.Idioma = DateIdioma;
        PlayerPref.AplicaDatos();

    }
}
