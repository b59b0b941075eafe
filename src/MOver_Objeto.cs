/*
 * Moves the object back and forth: while Ban is 0 it travels by Punto per second as TIMER climbs
 * to timerUsuario, then by mpunto as TIMER falls back to zero.
 */
using UnityEngine;

public class MOver_Objeto : MonoBehaviour {
    public float Distancia;
    public float TIMER;
    public float timerUsuario;
    public int Ban;
    public Vector3 Punto;
    public Vector3 mpunto;
	void Start () {
	
	}
	
	void Update ()
    {
        if (Ban == 0)
        {
            TIMER = TIMER + Time.deltaTime;
            transform.Translate(Punto * Time.deltaTime);
            if(TIMER >= timerUsuario)
            {
                Ban = 1;
            }
        }
        // Checked after the first branch, so on the frame Ban turns 1 the object also takes one
        // return step.
        if(Ban == 1)
        {
            TIMER = TIMER - Time.deltaTime;
            transform.Translate(mpunto * Time.deltaTime);
            if(TIMER <= 0)
            {
                Ban = 0;
            }
        }
	}
}
