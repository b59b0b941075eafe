/*
 * Handles an enemy's health and death. Start sets Vida and maxvida from the tag,
 * PlayerPref.Dificultad and the level name, and it finds the camera's SeleccionTorre. Dano
 * subtracts damage; at zero or below it pays money, experience and score and bumps the
 * SpawnEnemigo counters. A Robot also spawns an explosion and a coin, moves the camera and
 * vibrates. A Dead-tagged enemy plays one of three death animations picked by Indicador, which
 * Update rerolls every frame. Touching the Player sends it DanoPLayer damage and destroys the
 * enemy.
 */
using UnityEngine;
using UnityEngine.Events;

public class IA_Enemigo : MonoBehaviour {

	public static int Life;
	public int Vida;
	public float maxvida;
	public float DanoPLayer;

	public int ani;
	public Animator anim;


	public bool Toco;
	bool muerto;

	public int Dinero;

	public GameObject Humo;
	public GameObject Explosion;
	
	public SeleccionTorre Anim_Cam;


	public GameObject ParticulasRobot;
	public GameObject ParticulasZom;
	public Transform PosicionPar;

	public IA_WayPoints Parar;

	public CapsuleCollider EnemyCol;
	public GameObject Objetocoli;

	public int Indicador;
	public int m1;


	public UnityEvent Barravida;

	public GameObject Moneda;
	public Transform LugarMoneda;
	
	// Use this for initialization
	void Start () {
		Parar=GetComponent<IA_WayPoints>();

		EnemyCol = GetComponentInChildren<CapsuleCollider>();
		Objetocoli = EnemyCol.gameObject;
	
		
		// Robot health: difficulty 3 gives 5150 on Nivel_6 and 4950 elsewhere; other difficulties
		// give 4950 on Nivel_6 and 4900 elsewhere.
		if (this.gameObject.tag == "Robot")
		{
			if (PlayerPref.Dificultad == 3)
			{
				if (Application.loadedLevelName == "Nivel_6")
				{
					Vida=5150;
					maxvida=5150;
				}
				else
				{
					Vida=4950;
					maxvida=4950;
				}
			}
			
			else
			{
				if (Application.loadedLevelName == "Nivel_6")
				{
					Vida=4950;
					maxvida=4950;
				}
				else
				{
					Vida=4900;
					maxvida=4900;
				}
			}

		}

		
		// Gordo health does not depend on the level: difficulty 3 gives 1900, any other gives
		// 2200.
		if (this.gameObject.tag == "Gordo")
		{
			if (PlayerPref.Dificultad == 3)
				
			{
				if (Application.loadedLevelName == "Nivel_2")
				{
					Vida=1900;
					maxvida=1900;
				}
				else
				{
					Vida=1900;
					maxvida=1900;
				}
			}
			
			else
			{
				if (Application.loadedLevelName == "Nivel_2")
				{
					Vida=2200;
					maxvida=2200;
				}
				else
				{
					Vida=2200;
					maxvida=2200;
				}
			}
		}


		if (anim == null) {
			anim = this.gameObject.GetComponentInChildren<Animator>();
		}

		

		muerto=false;
		
		// GameObject.Find matches this exact name; if no such object exists, GetComponent is
		// called on null and throws.
		Anim_Cam=GameObject.Find ("CamaraPlayer (1)").GetComponent<SeleccionTorre>();

	}
	
	// Update is called once per frame
	void Update () {

			Indicador=Random.Range(0,3);

			

	}

	void OnTriggerEnter(Collider obj)
	{
		GameObject P1=GameObject.FindWithTag ("Player");

		if (obj.tag=="Player"){

			// The Player is only damaged while it is alive, but the enemy is destroyed either way.
			if (Vida_PLayer.muerto == false)
			{
				P1.SendMessage("ReducirVida", (int)DanoPLayer);
				P1.SendMessage("EnviarColor");
				SpawnEnemigo.Contador ++;
			}

			Destroy(gameObject);
		
		}

			if (obj.gameObject.tag=="AcAnim"){
			
			// Toco stays true while the enemy is inside an AcAnim trigger; OnTriggerExit clears
			// it.
			Toco = true;
		}
	}


	void OnTriggerExit(Collider obj){
		

		
		if (obj.gameObject.tag == "AcAnim") {

			Toco=false;
			
		}
	}

	void Dano(int dano)
	{
		// Health drops even while the player is dead, but the death handling below only runs while
		// the player is alive.
		Vida-= dano;


		if (Vida_PLayer.muerto == false)
		{
			if(this.gameObject.tag == "Robot")
			{
				// The health-bar event fires on every hit to a Robot, before the death check.
				Barravida.Invoke();


				// Smoke appears at 600 or less. Death at zero or below also meets this test, so
				// the death check can sit inside it.
				if (Vida <= 600)
				{

						Humo.SetActive(true);

						// The m1 latch pays the rewards only once, since Destroy takes effect only
						// at the end of the frame and Dano may be called again before then.
						if  (Vida <= 0 && m1 == 0)
						{
							m1=1;
							Destroy (this.gameObject);
							Manager_UI.dinero+=Dinero;
							PlayerPref.Experiencia+=6.5f;
							PlayerPref.score+=3;
							SpawnEnemigo.ZD ++;
							SpawnEnemigo.Contador ++;
							Instantiate(Explosion, this.gameObject.transform.position, this.gameObject.transform.rotation);
							Instantiate(Moneda, LugarMoneda.position, LugarMoneda.rotation);
							Anim_Cam.SendMessage("MoverCam");
							Handheld.Vibrate ();
						
						}
					

				}

			}


			else

			{ 
				if  (Vida <= 0 && m1 == 0)
				{
					m1=1;
					// Removing the capsule collider's object found in Start stops further contacts
					// while the body remains for its death animation.
					Destroy (Objetocoli);
					Manager_UI.dinero+=Dinero;
					PlayerPref.Experiencia+=1.5f;
					PlayerPref.score+=1;
					SpawnEnemigo.ZD ++;
					SpawnEnemigo.Contador ++;

					if (this.gameObject.tag=="Dead")
					{

						// Integer Random.Range(0, 3) gives 0, 1 or 2, so exactly one of the three
						// death animations is set.
						if(Indicador==0)
						{
							anim.SetBool("Muerto", true);
						}

						if(Indicador==1)
						{
							anim.SetBool("Muerto1", true);
						}

						if(Indicador==2)
						{
							anim.SetBool("Muerto2", true);
						}

						// The body stays for two seconds, with movement stopped, so the death
						// animation can play.
						Destroy (this.gameObject, 2);	
						Parar.velocidad=0;
					}

					else
					{
						Destroy (this.gameObject);
					}
				}	 
			}
		}
	}

void Tipo(string nombre){

	}

}
