/*
 * Sets the fixed texts of the level select screen's labels in Spanish or English once, when the
 * component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Manager_Idioma : MonoBehaviour
{

    public Text Puntos;
    public Text Rango;

    public Text BtbAck;
    public Text txt_N1;
    public Text txt_N2;
    public Text txt_N3;
    public Text txt_N4;
    public Text txt_N5;
    public Text txt_N6;
    
    public Text G_Text;

    public Text Regalos;
    public Text Aceptar;

    public Text Sorry;
    public Text Rewards;
    public Text Acepted;

    public Text Dificult;
    public Text easy;
    public Text medium;
    public Text hard;

    public Text Atras;

    public Text txtwach;
    public Text btcancel;



    void Start()
    {
        Idioma();
    }

    /// <summary>
    /// The check is an exact, case-sensitive match on "Espanol", and any other value, null
    /// included, selects English. Since this runs only from Start, a language change takes effect
    /// the next time the component starts, for example after the scene reloads.
    /// </summary>
    void Idioma()
    {
       
            if (PlayerPref.Idioma == "Espanol")
        {
            // Every Text field must be assigned in the Inspector. An unassigned one throws at its
            // line and leaves the labels after it unchanged.
            Puntos.text = "Puntos:";
            Rango.text = "Rango";
            Sorry.text = "Lo siento, no puedes ver el video por ahora";
            Rewards.text = "Recompensa : 1 intento";
            Acepted.text = "Aceptar";
            G_Text.text = "Gracias por ver el video";
            Regalos.text = "Recompensa : 5 Intentos";
            Aceptar.text = "Aceptar";
            Dificult.text = "Dificultad";
            easy.text = "Facil";
            medium.text = "Medio";
            hard.text = "Dificil";
            Atras.text = "Atras";
            BtbAck.text = "Atras";
            txt_N1.text = "Bloqueado";
            txt_N2.text= "Bloqueado";
            txt_N3.text= "Bloqueado";
            txt_N4.text= "Bloqueado";
            txt_N5.text= "Bloqueado";
            txt_N6.text= "Bloqueado";
            btcancel.text = "Cancelar";
            txtwach.text = "Consigue 5 intentos viendo el siguiente video";
        }
        else
        {
            // The English branch sets the same labels in a different order. Order does not matter,
            // because each line writes a separate label.
            Puntos.text = "Score";
            Rango.text = "Rank";
            BtbAck.text = "Back";
            Sorry.text = "Sorry, you can not watch the video for now";
            Rewards.text = "Regwards : 1 Attemp";
            Acepted.text = "Accept";
            Dificult.text = "Difficulty";
            easy.text = "Easy";
            medium.text = "Medium";
            hard.text = "Hard";
            Atras.text = "Back";
            G_Text.text = "Thanks for watching the video";
            Regalos.text = "Rewards : 5 Attemps";
            Aceptar.text = "Accept";
            txt_N1.text = "Locked";
            txt_N2.text = "Locked";
            txt_N3.text = "Locked";
            txt_N4.text = "Locked";
            txt_N5.text = "Locked";
            txt_N6.text = "Locked";
            btcancel.text = "Cancel";
            txtwach.text = "Get 5 Attempts watching the next video";
        }
        
    }

}
