/*
 * Fills the level-up panel and the robot warning panel once at Start, in the language stored in
 * PlayerPref.Idioma. The text is not refreshed afterwards, so a later change of language shows
 * only when this object starts again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Idioma_panelesAdvertencia : MonoBehaviour
{
    public Text Felicidades;
    public Text txtFel;
    public Text btok;
    public Text Advertencia;
    public Text txtadv;
    public Text btacep;

    // Use this for initialization
    void Start()
    {
        // Only the exact string Espanol, as written by Idioma.Espa, selects Spanish. Ingles or any
        // other value falls through to the English texts, so a mismatch in spelling shows English.
        if(PlayerPref.Idioma == "Espanol")
        {
            Felicidades.text = "Felicidades!";
            txtFel.text = "Subiste de rango!has desbloqueado un arma mas para defenderte";
            btok.text = "Aceptar";
            Advertencia.text = "Advertencia!";
            txtadv.text = "Este es un robot manejado por un zombie, parece inofensivo pero ten cuidado, que tiene poder para neutralizar tus defenzas, Cuando veas que este comienza a cargar su energia arroja una bomba para detenerlo,  Buena Suerte!";
            btacep.text = "Aceptar";
        }
        else
        {
            Felicidades.text = "Congratulations!";
            txtFel.text = "You went up in rank! you have unlocked one more weapon to defend yourself";
            btok.text = "Ok'";
            Advertencia.text = "Warning!";
            txtadv.text = "This is a robot managed by a zombie seems innocuous but be careful, it has power to neutralize your defenses, When you see that it begins to charge its energy throws a bomb to stop it, Good Luck!";
            btacep.text = "Ok";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
