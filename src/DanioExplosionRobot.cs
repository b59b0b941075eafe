/*
 * Explosion that hits one target and removes itself: a collider named EnemyCol gets Dano through a
 * message to its IA_Enemigo, and one tagged Robot gets IA_ROBOT.Danor; both branches destroy this
 * object.
 */
using UnityEngine;

public class DanioExplosionRobot : MonoBehaviour {
    private IA_Enemigo enem;
    public IA_ROBOT Enerobot;
    public int Dano;
    private void OnTriggerEnter(Collider Col)
    {
        
            if (Col.gameObject.name == "EnemyCol")
            {
                enem = Col.GetComponentInParent<IA_Enemigo>();
                enem.SendMessage("Dano", Dano);
                Destroy(this.gameObject);

            }
            if (Col.gameObject.tag == "Robot")
            {
                Enerobot = Col.GetComponentInParent<IA_ROBOT>();
                Enerobot.Danor();
                Destroy(this.gameObject);
            }
    }
    
   
    }
