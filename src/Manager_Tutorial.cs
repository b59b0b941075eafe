/*
 * Guides the player through the tutorial by moving an arrow hint from step to step as other
 * scripts set the static flags. Start clears most flags. It shows the tutorial panel only when
 * PlayerPref.Tutorial is 0, and then sets that value to 1. Update checks the flags in order each
 * frame, hiding the previous arrow and showing the next one.
 */
using UnityEngine;

public class Manager_Tutorial : MonoBehaviour {

    public GameObject Panel_tuto;
    public static bool SelleccionoTorre;
    public static bool LugarEspawnear;
    public static bool Spawneo;
    public static bool Dioplay;
    public static bool tocoMinas;
    public static bool Spawnminas;
    public static bool Tocobombas;
    public static bool spawnbombas;

    public GameObject flecha_seleccion;
    public GameObject flecha_recorrido;
    public GameObject flecha_Spawne;
    public GameObject flecha_bomba;
    public GameObject flecha_tbomba;
    public GameObject flecha_mina;
    public GameObject flecha_ponmina;
    public GameObject flecha_play;

	void Start () {
        // Spawneo, Spawnminas and spawnbombas are not cleared here, so as statics they keep any
        // value from an earlier scene.
        SelleccionoTorre = false;
        LugarEspawnear = false;
        Dioplay = false;
        tocoMinas = false;
        Tocobombas = false;

        if (PlayerPref.Tutorial == 0)
        {
            Panel_tuto.SetActive(true);
            PlayerPref.Tutorial = 1;
        }
        else
        {
            Panel_tuto.SetActive(false);
        }
	}
	
	void Update () {
        /*------------- procesar TUTORIAL------*/
        if (SelleccionoTorre)
        {
            flecha_recorrido.SetActive(true);
            flecha_seleccion.SetActive(false);
        }
        if (LugarEspawnear)
        {
            flecha_recorrido.SetActive(false);
            flecha_Spawne.SetActive(true);
        }
        if (Spawneo)
        {
            flecha_Spawne.SetActive(false);
            flecha_bomba.SetActive(true);
        }
        if(Tocobombas)
        {
             flecha_bomba.SetActive(false);
             flecha_tbomba.SetActive(true);
        }
        // Bombs and mines follow the same pattern. Touching shows the placement arrow, and placing
        // brings back the touch arrow. Once something is placed and the touch flag is cleared, the
        // hint moves on, from bombs to mines and from mines to play.
        if (spawnbombas)
        {
             flecha_tbomba.SetActive(false);
             flecha_bomba.SetActive(true);

        }
       if(spawnbombas && Tocobombas == false )
        {
            flecha_bomba.SetActive(false);
            flecha_mina.SetActive(true);
        }
     
        if (tocoMinas)
        {
            flecha_mina.SetActive(false);
            flecha_ponmina.SetActive(true);
        }
        if (Spawnminas)
        {
            flecha_ponmina.SetActive(false);
            flecha_mina.SetActive(true);
        }
        if(tocoMinas == false && Spawnminas)
        {
            flecha_mina.SetActive(false);
            flecha_play.SetActive(true);
        }
        if(Dioplay)
        {
             flecha_play.SetActive(false);
        }
    }
}
