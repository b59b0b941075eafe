/*
 * Sets the Text on this object to a danger warning once at start, in Spanish when
 * PlayerPref.Idioma is "Espanol" and in English otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class cambiopeligro : MonoBehaviour {

    public Text Peligro;
    // Use this for initialization
    void Start () {
        Peligro = GetComponent<Text>();
        if (PlayerPref.Idioma == "Espanol")
        {
            Peligro.text = "Peligro!";
        }
        else {
            Peligro.text = "Danger!";
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
