/*
 * Moves the object forward at velocidad while turning it toward the current target Way, which
 * starts as the scene object Ways. Triggers switch the target: Direccion1 selects Ways_2.
 * Collider_ronda and Collider_ronda2 set which counter the Ronda and Ronda2 tags advance, and the
 * second pass through one of those changes the target.
 */
using UnityEngine;


public class IA_WayPoints : MonoBehaviour
{
	public float velocidad;
	public Transform Way;
	public float Vel_Rotacion;

	public static int TipoSpawn;

	public SpawnEnemigo ran;
	public static int Estado=1;

	public int ronda1;
	public int ronda2;

	public int d1;
	public int d2;

	void Start ()
	{
		ran = this.gameObject.GetComponent<SpawnEnemigo>();

		Way = GameObject.Find ("Ways").transform;

		// Robots move at 2 on difficulty 3 and at 1.5 otherwise; other tags keep their inspector
		// speed.
		if (this.gameObject.tag == "Robot")
		{
			if (PlayerPref.Dificultad == 3)
			{
				velocidad=2;
			}
			
			else
			{
				velocidad=1.5f;
			}
			
		}


	}
	
	
	void Update ()
	{
	
		this.gameObject.transform.Translate(Vector3.forward * Time.deltaTime * velocidad);

		Quaternion Rotacion = Quaternion.LookRotation (Way.transform.position - this.gameObject.transform.position);

		// Slerp by Time.deltaTime times Vel_Rotacion turns the object gradually toward Way, so it
		// bends its path instead of snapping.
		this.gameObject.transform.rotation = Quaternion.Slerp(this.gameObject.transform.rotation, Rotacion, Time.deltaTime * Vel_Rotacion);

	}

void OnTriggerEnter(Collider obj){
		
		if(obj.gameObject.tag=="Direccion1"){

			Way = GameObject.Find ("Ways_2").transform;
		
		
		}

		if(obj.gameObject.name == "Collider_ronda2"){
		
		d1=2;

		}

		if(obj.gameObject.name == "Collider_ronda"){
			
			d1=1;
			
		}

		if(obj.gameObject.tag=="Ronda" && d1 == 1){
			
			ronda1++;

			// The equality test means only the second pass switches to Ways (6); later passes
			// leave the target alone.
			if (ronda1 == 2)
			{
				Way = GameObject.Find ("Ways (6)").transform;
			}
		}

		if(obj.gameObject.tag=="Ronda2" && d1 == 2){
			
			ronda2++;
			
			if (ronda2 == 2)
			{
				Way = GameObject.Find ("Ways (7)").transform;
			}
		}



}

}
