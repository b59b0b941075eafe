using UnityEngine;

public class RankView : MonoBehaviour
{
    public IA_Enemigo enemigo;
    // Use this for initialization
    void Start()
    {
        enemigo = GetComponentInParent<IA_Enemigo>();
    }

    // Update is called once per frame
    void Update()
    {
        float mapeo = (PlayerPref.Experiencia / PlayerPref.Maxvalue);
        transform.localScale = new Vector3(mapeo , 1, 1);
    }

}
