/*
 * Aims and fires a turret. While PlayerPref.Dano_Robot is false, it turns toward a target captured
 * by OnTriggerStay and casts a ray forward from PuntoTiro. It fires when the first collider hit
 * has one of the listed tags and the cooldown has expired. Disparar plays the shot, spawns the
 * projectile and explosion prefabs, and restarts the cooldown that Update counts down into
 * PuedeDispara. While Dano_Robot is true, the turret neither aims nor fires and shows danog
 * instead.
 */
using UnityEngine;
public class IA_Armas : MonoBehaviour {
	public GameObject Enemy;
	public float RotSpeed;
	public GameObject tiro;	
	public Transform PuntoTiro;
	float RateOnFire;
	public float TiempoDisparo=10;
	RaycastHit Hit;
	public bool PuedeDispara;
	public bool visto;
	public float DistanciaTiro;
	public AudioClip Disparo;
	IA_Armas MDistanciaTiro;
	public GameObject Explosion;
	public AudioSource Audio;
	public GameObject danog;
	public static bool dano;
	public static float TimeDisabled;

	public int contador;


	void Start () {
        
		MDistanciaTiro=GetComponent<IA_Armas>();
		Audio=GetComponent<AudioSource>();	

	}

	// Update is called once per frame
	void Update () {
		if (PlayerPref.Dano_Robot == false) {
			
			danog.SetActive(false);

			if (Enemy != null) {
				// A target beyond DistanciaTiro is dropped, which lets OnTriggerStay capture a new
				// one.
				if (Vector3.Distance (Enemy.transform.position, transform.position) <= DistanciaTiro) {
					transform.rotation = Quaternion.Slerp (transform.rotation, 
				                                       Quaternion.LookRotation (Enemy.transform.position - transform.position), 
				                                       RotSpeed * Time.deltaTime);
				
					if (Physics.Raycast (PuntoTiro.transform.position,
					                 PuntoTiro.transform.forward,
					                 out Hit)) {
						if (Hit.collider.tag == "Enemigo" || 
							Hit.collider.tag == "Robot" ||  
							Hit.collider.tag == "Tritorre" ||
							Hit.collider.tag == "Tower_1" ||
							Hit.collider.tag == "RotorNavaja" ||
							Hit.collider.tag == "Boxeador" ||
							Hit.collider.tag == "Canon" ||
							Hit.collider.tag == "Torreta" ||
							Hit.collider.tag == "Moneda"
				   	   )

						{		
							// PuedeDispara is set further down in Update, so this check uses the
							// cooldown state from the previous frame.
							if (PuedeDispara)
							{
								Disparar();
								contador=1;
							}
						}
					}
				}
				else
				{ 
					Enemy = null;
				}
			}
		
			if (RateOnFire > 0) {
				RateOnFire -= Time.deltaTime;
			}
			if (RateOnFire <= 0) {
				RateOnFire = 0;
				PuedeDispara = true;
			}
			else
			{
				PuedeDispara = false;
			}
		}

		else
				
			if (PlayerPref.TimeDisabled > 0)
			{
				
				// danog stays visible while PlayerPref.TimeDisabled is positive. Once it is not,
				// Dano_Robot is cleared and normal aiming resumes on the next frame.
				danog.SetActive(true);
			} 
			
		else

		    {
				PlayerPref.Dano_Robot=false;
				PlayerPref.TimeDisabledtc=0;
			}
				
	}


	
	
	void OnTriggerStay (Collider obj) {
		// Only an object named EnemyCol is taken, and only while no target is held, so the turret
		// keeps its current target until that target leaves range.
		if (obj.gameObject.name == "EnemyCol" && Enemy == null)
		{
			Enemy = obj.gameObject;
		}
	}
	
	void Disparar(){
		
		Audio.PlayOneShot(Disparo);
		Instantiate(tiro, PuntoTiro.position, transform.rotation);		
		Instantiate(Explosion,PuntoTiro.position, transform.rotation);
		RateOnFire = TiempoDisparo;

	}

}
