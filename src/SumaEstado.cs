/*
 * Routes enemies along waypoint paths: when a collider tagged Enemigo or Robot enters this
 * trigger, its parent IA_WayPoints gets its next target. An object named Way_Doble is a fork and
 * picks Siguiente or SiguienteOpc from rand; any other name always sends the enemy to Siguiente.
 */
using UnityEngine;

public class SumaEstado : MonoBehaviour {
	public Transform Siguiente;
	public Transform SiguienteOpc;
    public int rand = 0;

    private void Update()
    {
        if (this.gameObject.name == "Way_Doble")
        {
            // Rerolled every frame, and Random.Range(1,3) excludes 3, so rand is 1 or 2 and each
            // branch has about even odds at the moment of entry.
            rand = Random.Range(1, 3);

        }
    }

    void OnTriggerEnter (Collider Otro){
		if (Otro.gameObject.tag == "Enemigo") {

            if (this.gameObject.name == "Way_Doble")
            {
                switch (rand)
                {
                    case 1:
                        Otro.GetComponentInParent<IA_WayPoints>().Way = Siguiente;
                        break;
                    case 2:
                        Otro.GetComponentInParent<IA_WayPoints>().Way = SiguienteOpc;
                        break;
                }

            }
            else
            {
                Otro.GetComponentInParent<IA_WayPoints>().Way = Siguiente;
            }
		} 
		else if(Otro.gameObject.tag == "Robot"){
            if (this.gameObject.name == "Way_Doble")
            {
                switch (rand)
                {
                    case 1:
                        Otro.GetComponentInParent<IA_WayPoints>().Way = Siguiente;
                        break;
                    case 2:
                        Otro.GetComponentInParent<IA_WayPoints>().Way = SiguienteOpc;
                        break;
                }

            }
            else
            {
                Otro.GetComponentInParent<IA_WayPoints>().Way = Siguiente;
            }
		}
	}

}
