/*
 * Shows a one-time unlock panel with that rank's weapon sprite when PlayerPref.rango reaches 3, 5,
 * 6 or 10, and pauses the game while it is open. Update reads the rank every frame. The per-rank
 * flags in PlayerPref keep each panel from showing again. The SpawnEnemigo static flags are raised
 * while a panel is up and are cleared by the close methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerAd_Desbloqueo : MonoBehaviour {

    public GameObject Panel_Desbloqueo;
    public GameObject Panel_advertencia;
    public Image MasterArma;

    public Sprite Canon;
    public Sprite tricanon;
    public Sprite rotor;
    public Sprite torreta;
    /// <summary>
    /// Pauses by setting Time.timeScale to zero; one of the close methods sets it back to 1.
    /// </summary>
    public void Advertencia()
    {
        Panel_advertencia.SetActive(true);
        Time.timeScale = 0;
    }
    public void CerrarVentanas()
    {
        Panel_advertencia.SetActive(false);
        Panel_Desbloqueo.SetActive(false);
        Time.timeScale = 1;
        SpawnEnemigo.ValidarEntRobot = false;
        SpawnEnemigo.ValidarPanel = false;
        PlayerPref.AplicaDatos();
    }
    /// <summary>
    /// Unlike CerrarVentanas, this leaves the unlock panel as it is and sets PlayerPref.Panelrobot
    /// to 1 before calling AplicaDatos.
    /// </summary>
    public void CerrarVentanaRobot()
    {
        Panel_advertencia.SetActive(false);
        Time.timeScale = 1;
        SpawnEnemigo.ValidarEntRobot = false;
        SpawnEnemigo.ValidarPanel = false;
        PlayerPref.Panelrobot = 1;
        PlayerPref.AplicaDatos();
    }
	
	void Update () {
        switch(PlayerPref.rango)
        {
            case 3:
                // The flag is set to 1 before the panel is shown, so later frames at the same rank
                // skip this block. Any rank value other than 3, 5, 6 or 10 matches no case and
                // changes nothing.
                if(PlayerPref.rango3 == 0)
                {
                    PlayerPref.rango3 = 1;
                    SpawnEnemigo.ValidarPanel = true;
                    Panel_Desbloqueo.SetActive(true);
                    Time.timeScale = 0;
                    MasterArma.sprite = Canon;
                }
                break;

            case 5:
                if (PlayerPref.rango5 == 0)
                {
                    PlayerPref.rango5 = 1;
                    SpawnEnemigo.ValidarPanel = true;
                    Panel_Desbloqueo.SetActive(true);
                    Time.timeScale = 0;
                    MasterArma.sprite = tricanon;
                }
                break;

            case 6:
                if (PlayerPref.rango6 == 0)
                {
                    PlayerPref.rango6 = 1;
                    SpawnEnemigo.ValidarPanel = true;
                    Panel_Desbloqueo.SetActive(true);
                    Time.timeScale = 0;
                    MasterArma.sprite = rotor;
                }
                break;

            case 10:
                if (PlayerPref.rango10 == 0)
                {
                    PlayerPref.rango10 = 1;
                    SpawnEnemigo.ValidarPanel = true;
                    Panel_Desbloqueo.SetActive(true);
                    Time.timeScale = 0;
                    MasterArma.sprite = torreta;
                }
                break;
        }
       
	}
}
