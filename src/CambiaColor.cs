/*
 * Shows a short tinted flash on the attached GUITexture and then hides the object. A call to
 * activado sets the flash color and restarts a three-second timer. The color fades toward clear,
 * and when the timer reaches zero the object deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambiaColor : MonoBehaviour
{

    private RawImage image;
    public bool bandera;
    public float timer;
    public float fade = 3f;
    public Color flashColor = new Color (1f, 0f, 0f, 0.1f);
    private GUITexture head;
    void Start ()
    {
        head = GetComponent<GUITexture> ();
        image = GetComponent<RawImage> ();
    }

    void Update ()
    {
        if (bandera) {
            head.color = flashColor;
            timer = 3.0f;

        }
        else if (timer < 2.0f) {
            head.color = Color.Lerp (head.color, Color.clear, fade * Time.deltaTime);
        }


        if (timer > 0) {
            timer -= Time.deltaTime;
        }

        if (timer <= 0) {
            timer = 0f;
            gameObject.SetActive (false);

        }
        bandera = false;
    }

    void activado ()
    {
        bandera = true;
    }
}
