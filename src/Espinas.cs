/*
 * A spike trap damages an enemy every 0.4 s while the enemy is inside it, wears out under contact,
 * then destroys itself and tells the spawner.
 */
using UnityEngine;

public class Espinas : MonoBehaviour
{
    public Spawn_Bombas Esp;
    public IA_Enemigo enem;
    public bool Estado;
    public float tiempo;
    public float Vida = 50;
    public int Dano = 2;

    void Start()
    {
        Esp = GameObject.Find("UI").GetComponent<Spawn_Bombas>();
        // These override the field initializers, so every trap starts with 5 damage and 10 life.
        Dano = 5;
        Vida = 10;
    }

    void Update()
    {
        if (Estado && enem != null)
        {
            tiempo += Time.deltaTime;
            if (tiempo >= 0.4f)
            {
                tiempo = 0;
                enem.SendMessage("Dano", Dano);
            }
        }
    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.transform.name == "EnemyCol")
        {
            enem = obj.GetComponentInParent<IA_Enemigo>();
            Estado = true;
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.transform.name == "EnemyCol")
        {
            Estado = false;
            enem = null;
        }
    }

    void OnTriggerStay(Collider obj)
    {
        if (obj.transform.name == "EnemyCol")
        {
            // Life drops 2 per second of contact, so 10 life lasts about 5 s, roughly 12 hits.
            Vida -= Time.deltaTime * 2f;

            if (Vida < 0)
            {
                Destroy(this.gameObject);
                Esp.SendMessage("Rest_Espina");
            }
        }
    }
}
