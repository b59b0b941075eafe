/*
 * Looks up the "Publicidad" ad object one second after start, gives it this menu's reward and ad
 * panels, and forwards button calls to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enlace : MonoBehaviour
{
    public Anuncio Publicidad;
    public GameObject PanelGracias;
    public GameObject PanelPublicidad;

    public bool bandera;

    void Start()
    {
        Invoke("BuscarPublicidad", 1f);
    }

    void BuscarPublicidad()
    {
        Publicidad = GameObject.Find("Publicidad").GetComponent<Anuncio>();
        Publicidad.Pantalla_VideoReward = PanelGracias;
        Publicidad.PanelPublicidad = PanelPublicidad;
    }

    public void CargarVideo()
    {
        Publicidad.CargarVideo();
    }

    public void Vervideo()
    {
        Publicidad.VideoRecompensa();
    }

    public void OcultarBanner()
    {
        Publicidad.Ocultar();
    }

    void Update()
    {
        // Waits until the delayed lookup has set Publicidad, then loads banner and interstitial
        // once; bandera stops repeats.
        if (!bandera && Publicidad!=null)
        {
            Publicidad.CargarBanner();
            Publicidad.CargarInterestitial();
            bandera = true;
        }
    }
}
