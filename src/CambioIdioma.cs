/*
 * Sets the main menu's button, warning and confirmation texts once at start, in Spanish when
 * PlayerPref.Idioma is exactly "Espanol" and in English for any other value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CambioIdioma : MonoBehaviour {

    public Text Play;
    public Text Musica;
    public Text Efectos;
    public Text Restore;
    public Text Atras;
    public Text Advertencia;
    public Text Si;
    public Text No;
    public Text Confirmacion;
    public Text regresar;

    // Use this for initialization
    void Start () {
        Idioma();
	}

    void Idioma()
    {
        // Any other value, including null, takes the English branch, and since this runs only from
        // Start, a later language change does not update these texts.
        if (PlayerPref.Idioma == "Espanol")
        {
            Play.text = "Jugar";
            Musica.text = "Musica";
            Efectos.text = "Efectos";
            Atras.text = "Atras";
            Restore.text = "Restaurar Datos";
            Advertencia.text = "¿Realmente quieres restablecer tu progreso?";
            Si.text = "Si";
            No.text = "No";
            Confirmacion.text = "Tu progreso se reinicio!";
            regresar.text = "De acuerdo";
        }
        else
        {
            Play.text = "Play";
            Musica.text = "Music";
            Efectos.text = "Effects";
            Atras.text = "Back";
            Restore.text = "Data Restore";
            Advertencia.text = "Do we really want to reset your progress?";
            Si.text = "Yes";
            // Both branches write every label, so none of them keeps its Inspector text.
            No.text = "No";
            Confirmacion.text = "Your progress is reset!";
            regresar.text = "Ok";
        }
    }
    
}
