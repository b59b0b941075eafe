/*
 * Rotor blade damage: each entry into a collider named EnemyCol sends both Dano and the Tipo
 * string to the IA_Enemigo above it, and the blade itself is never destroyed here.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dano_Rotor : MonoBehaviour {

    public int Dano;
    public IA_Enemigo enem; //Aqui el nombre por el que llamaremos al script ia enemigo
    public GameObject Explosion;
    public string Tipo;

    void OnTriggerEnter(Collider Col)
    {
      if (Col.gameObject.name == "EnemyCol")    // aqui se le dice a la variable que solo pertenencera cuand sea este objeto de la clase collider
        {
            enem = Col.GetComponentInParent<IA_Enemigo>(); // se asigna la variable al nombre del objeto padre 
            if (enem != null)
            {   
               // Damage is sent before the type, so IA_Enemigo receives the two messages in that
               // order.
               enem.SendMessage("Dano", Dano); //En este caso le mandamos un mesaje al objeto ia enemigo con el dano y el tipo
               enem.SendMessage("Tipo", Tipo);

            }

        }
        
    }
}
