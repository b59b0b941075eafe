/*
 * Keeps a static counter of active weapons that any script raises with Activas and lowers with
 * Desactiva, and keeps its holder object alive across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ArmasActivas : MonoBehaviour {

    public static int Ar_AC;

    // Update is called once per frame
    void Update () {
              
    }

    void Awake()
    {
  
        DontDestroyOnLoad(this);
    }



    //aqui la funcion  para activar las armas activas
    public static void Activas()
    {
        Ar_AC = Ar_AC + 1;
    }

    //aqui la funcion del condeo de la tecla desactiva
    public static void Desactiva()
    {
        Ar_AC = Ar_AC - 1;
    }

  
}
