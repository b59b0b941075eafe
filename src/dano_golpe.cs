/*
 * Deals a hit when its trigger touches a collider named EnemyCol: it plays the hit sound and sends
 * Dano to the IA_Enemigo found on that collider or its parents.
 */
using UnityEngine;

public class dano_golpe : MonoBehaviour {

    public IA_Enemigo enemy;
    public int Dano;
    public AudioSource Golpe;
    // Use this for initialization
    void Start () {
	}
	

    // es la funcion de cuando el trigre hace contacto con un objeto de la calse collider 
    void OnTriggerEnter(Collider Col)
    {
        // el objeto de la clase collider tiene que llamarse enemycol como hijo de un objeto mayor
        if (Col.gameObject.name == "EnemyCol")
        {
            //aqui el objeto col recibe el scrip ia enemigo como padre
            enemy = Col.GetComponentInParent<IA_Enemigo>();
            // The sound plays even when no IA_Enemigo is found; only the damage waits on the null
            // check.
            Golpe.Play();

            if (enemy != null)
            {
                // aqui en otro scrip recibe la informacion de este para restarle vida
                enemy.SendMessage("Dano", Dano);
            }
        }
    }
}
