using UnityEngine;

public class No_Destruir : MonoBehaviour {
    AudioSource a;
    void Start()
    {
        a = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (Application.loadedLevelName == "Menu" || Application.loadedLevelName == "Menu_Principal" || Application.loadedLevelName == "Inicio")
        {
            DontDestroyOnLoad(this);
            a.enabled = true;
        }
        else
        {
            a.enabled =false;
        }
        
        
    }
}
