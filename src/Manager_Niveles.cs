/*
 * Locks or unlocks the buttons for levels 2 to 7 from the player's star count, read from
 * PlayerPref.Estrellas every frame. Start caches each level image's Text and its Button. Update
 * makes each image translucent, shows its text and disables its button while the stars fall short.
 * Once the stars reach that level's threshold, it makes the image nearly opaque, hides the text
 * and enables the button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Manager_Niveles : MonoBehaviour {

    public Image Nivel2;
    public Image Nivel3;
    public Image Nivel4;
    public Image Nivel5;
    public Image Nivel6;
    public Image Nivel7;
    Text n2; Text n3; Text n4; Text n5; Text n6; Text n7;
    Button nb2; Button nb3; Button nb4; Button nb5; Button nb6; Button nb7;
	void Start () {
        // GetComponentInChildren also searches the image's own object, so the Text may sit on the
        // image itself or on a child.
        n2 = Nivel2.GetComponentInChildren<Text>();
        n3 = Nivel3.GetComponentInChildren<Text>();
        n4 = Nivel4.GetComponentInChildren<Text>();
        n5 = Nivel5.GetComponentInChildren<Text>(); 
        n6 = Nivel6.GetComponentInChildren<Text>();
        n7 = Nivel7.GetComponentInChildren<Text>();

        nb2 = Nivel2.GetComponent<Button>();
        nb3 = Nivel3.GetComponent<Button>();
        nb4 = Nivel4.GetComponent<Button>();
        nb5 = Nivel5.GetComponent<Button>();
        nb6 = Nivel6.GetComponent<Button>();
        nb7 = Nivel7.GetComponent<Button>();
	}
	void Update () {
        // The thresholds are 1, 2, 4, 8, 10 and 14 stars for levels 2 to 7. With 5 stars, levels
        // 2, 3 and 4 are open and levels 5 to 7 stay locked.
        if (PlayerPref.Estrellas < 1)
        {
            // Alpha 0.5 marks a locked level and 0.9 an open one. Each else-if is the exact
            // complement of its if, so every level gets one of the two states each frame.
            Nivel2.color = new Color(1f, 1f, 1f, 0.5f);
            n2.enabled = true;
            nb2.enabled = false;
        }
        else if (PlayerPref.Estrellas >= 1)
        {
            Nivel2.color = new Color(1f, 1f, 1f, 0.9f);
            n2.enabled = false;
            nb2.enabled = true;
        }

        if (PlayerPref.Estrellas < 2)
        {
            Nivel3.color = new Color(1f, 1f, 1f, 0.5f);
            n3.enabled = true;
            nb3.enabled = false;
        }
        else if (PlayerPref.Estrellas >= 2)
        {
            Nivel3.color = new Color(1f, 1f, 1f, 0.9f);
            n3.enabled = false;
            nb3.enabled = true;
        }

        if (PlayerPref.Estrellas < 4)
        {
            Nivel4.color = new Color(1f, 1f, 1f, 0.5f);
            n4.enabled = true;
            nb4.enabled = false;
        }
        else if (PlayerPref.Estrellas >= 4)
        {
            Nivel4.color = new Color(1f, 1f, 1f, 0.9f);
            n4.enabled = false;
            nb4.enabled = true;
        }

        if (PlayerPref.Estrellas < 8)
        {
            Nivel5.color = new Color(1f, 1f, 1f, 0.5f);
            n5.enabled = true;
            nb5.enabled = false;
        }
        else if (PlayerPref.Estrellas >= 8)
        {
            Nivel5.color = new Color(1f, 1f, 1f, 0.9f);
            n5.enabled = false;
            nb5.enabled = true;
        }

        if (PlayerPref.Estrellas < 10)
        {
            Nivel6.color = new Color(1f, 1f, 1f, 0.5f);
            n6.enabled = true;
            nb6.enabled = false;
        }
        else if (PlayerPref.Estrellas >= 10)
        {
            Nivel6.color = new Color(1f, 1f, 1f, 0.9f);
            n6.enabled = false;
            nb6.enabled = true;
        }

        if (PlayerPref.Estrellas < 14)
        {
            Nivel7.color = new Color(1f, 1f, 1f, 0.5f);
            n7.enabled = true;
            nb7.enabled = false;
        }
        else if (PlayerPref.Estrellas >= 14)
        {
            Nivel7.color = new Color(1f, 1f, 1f, 0.9f);
            n7.enabled = false;
            nb7.enabled = true;
        }
	}
}
