/*
 * Finds the T2, T3 and T4 turret images by object name at start and then, every frame, shows T2
 * whenever the player's rank is exactly 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BloqueoArmas : MonoBehaviour {

    public Image t2;
    public Image t3;
    public Image t4;

    void Start()
    {
        t2 = GameObject.Find("T2").GetComponent<Image>();
        t3 = GameObject.Find("T3").GetComponent<Image>();
        t4 = GameObject.Find("T4").GetComponent<Image>();
    }

    void Update()
    {
        if (PlayerPref.rango == 5)
        {
            t2.enabled = true;
        }

    }
}
