/*
 * An empty behaviour; its Start and Update do nothing.
 */
using UnityEngine;

public class Menu_Mejora : MonoBehaviour {


    void Start()
    {

    }


    void Update()
    {

    }
}
