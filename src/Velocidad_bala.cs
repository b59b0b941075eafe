/*
 * Moves a projectile and applies its damage: Start launches it along its forward axis. When it
 * hits a collider named EnemyCol that has an IA_Enemigo parent, it sends that enemy a Dano message
 * carrying the Dano amount.
 */
using UnityEngine;

public class Velocidad_bala : MonoBehaviour {
	public float speed;
	public int Dano;
	public IA_Enemigo enem;
    public GameObject Explosion;
    // Use this for initialization
    void Start () {
        // Objects tagged DanoMazo get no launch velocity and are not destroyed on a hit, so they
        // keep damaging every enemy that enters.
        if(gameObject.tag != "DanoMazo"){
			this.GetComponent<Rigidbody> ().velocity = transform.forward * speed;
		}
	}

	void OnTriggerEnter(Collider Col){

        if (this.gameObject.tag == "BCanon")
        {
            if (Col.gameObject.name == "EnemyCol")
            {
                enem = Col.GetComponentInParent<IA_Enemigo>();
                if (enem != null)
                {
                    Instantiate(Explosion, transform.position,transform.rotation);
                    enem.SendMessage("Dano", Dano);
                    Destroy(this.gameObject);

                }
            }
        }
        else
        {
            if (Col.gameObject.name == "EnemyCol")
            {
                enem = Col.GetComponentInParent<IA_Enemigo>();
                if (enem != null)
                {
                    enem.SendMessage("Dano", Dano);
                    if (this.gameObject.tag != "DanoMazo")
                    {
                        Destroy(this.gameObject);

                    }
                }
            }
        }


    }
}
