/*
 * Shrinks an enemy's health bar along x to the ratio of the parent IA_Enemigo's Vida to maxvida,
 * but only when pdateBarra is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class barravida : MonoBehaviour {

  
    public IA_Enemigo enemigo; //aqui el script que habla de ia enemigo

    // Use this for initialization
    void Start () {
        //esta es la identificacion del enlace escrita en  codigo
        enemigo = GetComponentInParent<IA_Enemigo>();
        
    }

    public void pdateBarra()
    {
        float x = (enemigo.Vida / enemigo.maxvida);
        transform.localScale = new Vector3(x, 1, 1);
    }
}
