using UnityEngine;

public class Reproducir_Video : MonoBehaviour
{
    public GameObject Pantalla;
    public float time = 6.5f;
    // Use this for initialization
    void Start()
    {

        Handheld.PlayFullScreenMovie("MDMC.mp4", Color.black, FullScreenMovieControlMode.Hidden);

    }

    // Update is called once per frame
    void Update()
    {
        Pantalla.SetActive(true);
    }
}
