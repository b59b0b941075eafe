/*
 * Shows and toggles the vibration setting. Start localizes the title and shows On when
 * PlayerPref.Vibracion is 0 and Off otherwise. EncenderApagar flips the value between 0 and 1 and
 * rewrites the label to match.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class cambioidiomav : MonoBehaviour {

    public Text Encendido;
    public Text Vibracion;
    // Use this for initialization
    void Start()
    {
        // The On/Off label is always the Text on this same object, replacing any Inspector
        // assignment; EncenderApagar writes to it too.
        Encendido = GetComponent<Text>();

        if (PlayerPref.Idioma == "Espanol")
        {
            Vibracion.text = "Vibración";
        }
        else
        {
            Vibracion.text = "Vibration";
        }
        if (PlayerPref.Vibracion == 0)
        {
            if (PlayerPref.Idioma == "Espanol")
            {
                Encendido.text = "Encendido";
            }
            else
            {
                Encendido.text = "On";
            }
        }
        else
        {
            if (PlayerPref.Idioma == "Espanol")
            {
                Encendido.text = "Apagado";
            }
            else
            {
                Encendido.text = "Off";
            }
        }
        
    }

    public void EncenderApagar()
    {
        // Any nonzero value counts as off and is reset to 0 here, so a stored 2 becomes 0 and the
        // label shows On.
        if (PlayerPref.Vibracion == 0)
        {
            PlayerPref.Vibracion = 1;
            if (PlayerPref.Idioma == "Espanol")
            {
                Encendido.text = "Apagado";
            }
            else
            {
                Encendido.text = "Off";
            }
        }
        else
        {
            PlayerPref.Vibracion = 0;
            if (PlayerPref.Idioma == "Espanol")
            {
                Encendido.text = "Encendido";
            }
            else
            {
                Encendido.text = "On";
            }
        }
    }
}
