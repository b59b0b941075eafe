/*
 * One second after start, finds the Anuncio on the object named Publicidad. Half a second later it
 * gives that component this scene's reward screen, ad panel and menu canvas.
 */
using UnityEngine;

public class MandarObjetos : MonoBehaviour {

    public Anuncio Publicidad;
    public GameObject Pantalla_VideoReward;
    public GameObject PanelPublicidad;
    public Canvas UImenu;

    void Start()
    {
        Invoke("Buscar",1f);
    }
    void Buscar()
    {
        Publicidad = GameObject.Find("Publicidad").GetComponent<Anuncio>();
        Invoke("Enviar",0.5f);
    }

    void Enviar()
    {
        Publicidad.Pantalla_VideoReward = Pantalla_VideoReward;
        Publicidad.PanelPublicidad = PanelPublicidad;
        Publicidad.UImenu = UImenu;
    }
}
