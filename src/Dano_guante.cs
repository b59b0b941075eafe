/*
 * Aims a glove turret at one enemy and punches. OnTriggerStay takes the parent of an EnemyCol
 * collider as target only while none is held. Update turns towards it and plays Golpe while a
 * raycast from PuntoTiro hits an EnemyCol. Once the target is farther than DistanciaTiro, both
 * this script and the linked dano_golpe drop it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dano_Guante : MonoBehaviour {

    public Animation Guante;
    public GameObject Enemy;
    public float DistanciaTiro;
    public GameObject PuntoTiro;
    public float RotSpeed;
    public dano_golpe mensaje;
  

    private RaycastHit Hit;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {

        if (Enemy != null)
        {
            if (Vector3.Distance(Enemy.transform.position, transform.position) <= DistanciaTiro)
            {
                // Slerp by RotSpeed times deltaTime turns only part way each frame, so with
                // RotSpeed 5 at 60 fps about a twelfth of the remaining angle closes per frame.
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Enemy.transform.position - transform.position), RotSpeed * Time.deltaTime);

                if (Physics.Raycast(PuntoTiro.transform.position, PuntoTiro.transform.forward, out Hit))
                {
                    if (Hit.collider.name == "EnemyCol")
                    {
                        Guante.Play("Golpe");

                    }
                }
            }
            else
            {
                Enemy = null;
                mensaje.enemy = null;
            }
        }
        
	}

    // aqui es la funcion para detectar  nuestro  trigricheador
    void OnTriggerStay(Collider Col)
    {
        //aqui le deciomos que solo detecte al objeto  de la clase collider enemycol
        if (Col.gameObject.name == "EnemyCol")
        { // aqui la funcion para que guarde el enemigo que pertnaece a la clase  collider

            if (Enemy == null)
            {
                Enemy = Col.gameObject.transform.parent.gameObject;
            }
        }
    }

}
