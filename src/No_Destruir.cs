/*
 * While Menu, Menu_Principal or Inicio is loaded, marks itself to survive scene loads and enables
 * its music; in any other scene it disables the music.
 */
using UnityEngine;

public class No_Destruir : MonoBehaviour {
    AudioSource musica;
    void Start()
    {
        musica = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (Application.loadedLevelName == "Menu" || Application.loadedLevelName == "Menu_Principal" || Application.loadedLevelName == "Inicio")
        {
            DontDestroyOnLoad(this);
            musica.enabled = true;
        }
        else
        {
            musica.enabled =false;
        }
        
        
    }
}
