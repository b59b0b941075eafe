/*
 * Places bombs, mines and spikes by touch and refills their stocks over time. Each of the three
 * buttons toggles its mode through a press counter, hides the other weapon buttons and clears the
 * tower-upgrade selection. Update then raycasts a single-finger touch into the scene and spawns
 * the active weapon. The modes are checked as an else-if chain, so bombs take priority over mines
 * and mines over spikes. Mine and spike refills run only after Rest_Mina or Rest_Espina has queued
 * them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spawn_Bombas : MonoBehaviour {
	

	public GameObject Bomba;
	public GameObject mina;
	public GameObject espina;
	public GameObject MinaBt;
	public GameObject Bombabt;
	public GameObject Espinabt;
    public bool Activado = false;
	public int Contador = 0;
	public bool Minaactivado = false;
	public bool espinaActivado = false;
	public int ContadorMinas = 0;
	public int contadorespinas = 0;
	public int cantidad =5;
	public int CantidadMina = 5;
	public int cantidadespinas = 5;
		

	public Transform Spawn;
	public static Vector3 Posision_;
	public RaycastHit Hit;
	public float time_us;
	private float tiempo;
	public float time_us_mina;
	private float tiempoSpawn;

	public float Tiempoespinas;
	public float tiempores;
	public float tiemporesmina;
	private int Contador_Minas_res = 10;
	private int Contador_res_espina = 10;
    private bool Acres = false;
    private bool Acres_espina = false;
	public GameObject BotonesArmas;
	public SeleccionTorre barramejora;
	public Text text;
	public Text Text_Mina;
	public Text Text_espina;
	private int VarVacia = 0;
	private int VarVaciaespina = 0;
    public static bool BombasInstans = false;



	void Start(){
	
		if (BotonesArmas == null) {
			BotonesArmas = GameObject.Find ("ManagerArmas");
		}
	
	}
		void Update(){
		// Bomb stock refills with no condition: below 10 it gains one bomb every 10 s, so going
		// from 0 to 10 takes 100 s.
		if (cantidad < 10) {
			tiempores += Time.deltaTime;
			if (tiempores >= 10) {
				cantidad +=1;
				tiempores = 0;
			}
		}
		if (cantidadespinas < 10 && Acres_espina==true) {
			Tiempoespinas += Time.deltaTime;
			if (Tiempoespinas >= 10) {
				cantidadespinas +=1;
				Tiempoespinas = 0;
				Contador_res_espina += 1;
				VarVaciaespina-=1;

			}
				

		}
		// Each Rest_Mina call adds one pending refill to VarVacia. Every 5 s one mine is added and
		// one pending refill is used up, and Acres turns off when none remain. For example, two
		// calls give one mine after 5 s, another after 10 s, then stop. Spikes work the same way
		// with 10 s.
		if (CantidadMina < 10 && Acres == true) {
			tiemporesmina += Time.deltaTime;
			if (tiemporesmina >= 5) {
				CantidadMina +=1;
				tiemporesmina = 0;
				Contador_Minas_res += 1;
				VarVacia-=1;
			}
				

		}
		if (VarVacia == 0) {
			Acres = false;
		}
		if (VarVaciaespina == 0) {
			Acres_espina = false;
		}

		// The press counters only ever reach 2. Resetting them here makes the next press count as
		// 1 again, so each button alternates between on and off.
		if (Contador > 1) {
			Contador = 0;
		}
		if (ContadorMinas > 1) {
			ContadorMinas = 0;
		}
		if (contadorespinas > 1) {
			contadorespinas = 0;
		}
		// tiempo is the cooldown, set to time_us after each placement; bombs, mines and spikes are
		// placed only when it is back at exactly 0.
		if (tiempo <= 0) {
			tiempo = 0;
		}
		if (tiempo > 0.0f) {
		
			tiempo-= Time.deltaTime;
		
		}
		text.text = "" + cantidad;
		Text_Mina.text = ""+CantidadMina;
		Text_espina.text = ""+cantidadespinas;
	
		if (Activado==true && cantidad>0 && tiempo == 0) {
			if (Input.touchCount == 1) {
				Touch touch = Input.GetTouch (0);
				Ray ray = Camera.main.ScreenPointToRay (touch.position);
			
				if(Physics.Raycast (ray, out Hit)){

					// Bombs can target any collider except PuedeColocar or Moneda ones. The bomb
					// spawns at Spawn, and the hit point is kept in the static Posision_.
					if(Hit.collider.tag !="PuedeColocar" && Hit.collider.tag !="Moneda"){
					Posision_ = new Vector3 (Hit.point.x, 2, Hit.point.z);
					Instantiate(Bomba, Spawn.position,transform.rotation);
				
					tiempo = time_us;
					cantidad--;
					Manager_Tutorial.spawnbombas = true;
				
					}
				}
			}
		
		} else if (Minaactivado==true && CantidadMina > 0 &&  tiempo == 0) {
			if (Input.touchCount == 1) {
				Touch touch = Input.GetTouch (0);
				Ray ray = Camera.main.ScreenPointToRay (touch.position);
				if(Physics.Raycast (ray, out Hit)){
						// Mines go only on colliders tagged NoPuedeColocar and appear at the hit
						// point at height 2.
						if (Hit.collider.tag == "NoPuedeColocar") {
							Posision_ = new Vector3 (Hit.point.x, 2, Hit.point.z);
							Instantiate(mina, Posision_,transform.rotation);
							tiempo = time_us;
							CantidadMina--;
						Contador_Minas_res--;
						Manager_Tutorial.Spawnminas = true;
							

						
								
					}
				}
				
			}
		
		}else if(espinaActivado==true && cantidadespinas >0 && tiempo == 0) {
			if (Input.touchCount == 1) {
				Touch touch = Input.GetTouch (0);
				Ray ray = Camera.main.ScreenPointToRay (touch.position);
				if(Physics.Raycast (ray, out Hit)){
					if (Hit.collider.tag != "Espinas") {
						if (Hit.collider.tag == "NoPuedeColocar") {
							Posision_ = new Vector3 (Hit.point.x, 2, Hit.point.z);
							Instantiate (espina, Posision_, transform.rotation);
							tiempo = time_us;
							cantidadespinas--;
							Contador_res_espina -= 1;
						


				
						}
					}
				}
				
			}
		}
	
	}

	public void Instans(){
		Contador += 1;
		if (Contador == 1 ) {
			Activado = true;
			BotonesArmas.SetActive (false);
			MinaBt.SetActive (false);
			Espinabt.SetActive (false);
            BombasInstans = true;
            barramejora.Tower = null;
            SeleccionTorre.activado = 0;
		} else  {
			Activado = false;
			// While SpawnerArmas.Bandera is set by a tower placement, the weapon menu stays hidden
			// when bomb mode is turned off.
			if (SpawnerArmas.Bandera == false) {
				BotonesArmas.SetActive (true);
				MinaBt.SetActive (true);
				Espinabt.SetActive (true);
                BombasInstans = false;
            }
            else {
				BotonesArmas.SetActive (false);
			}
		}


		// Marks the bomb button as touched for the tutorial, but clears that mark once a bomb has
		// been spawned.
		Manager_Tutorial.Tocobombas = true;
		if (Manager_Tutorial.spawnbombas == true) {
			Manager_Tutorial.Tocobombas = false;
		}
	}
	public void INstans_Mina(){

		ContadorMinas +=1;
		if (ContadorMinas == 1) {
            BombasInstans = true;
            Minaactivado = true;
				BotonesArmas.SetActive (false);
				Bombabt.SetActive (false);
				Espinabt.SetActive (false);
			barramejora.Tower = null;
			SeleccionTorre.activado = 0;
		

		}
		else {
			Minaactivado = false;
			// Turning mines off brings back the other buttons only when neither spike mode nor
			// bomb mode is still active.
			if (espinaActivado == false) {
				if (Activado == false) {
					Bombabt.SetActive (true);
					Espinabt.SetActive (true);
					BotonesArmas.SetActive (true);
                        BombasInstans = false;

				}
			}
		}

		Manager_Tutorial.tocoMinas = true;
		if (Manager_Tutorial.Spawnminas == true) {
			Manager_Tutorial.tocoMinas = false;
		}
	}

	public void Instans_Espina() {

		contadorespinas +=1;
		if (contadorespinas == 1 ) {
            BombasInstans = true;
            espinaActivado = true;
			BotonesArmas.SetActive (false);
			Bombabt.SetActive (false);
			MinaBt.SetActive (false);
			barramejora.Tower = null;
			SeleccionTorre.activado = 0;
		} else {
            BombasInstans = false;
            espinaActivado = false;
			Bombabt.SetActive (true);
			MinaBt.SetActive (true);
			BotonesArmas.SetActive (true);
		}
	}

	public void Rest_Mina(){
		VarVacia += 1;
		Acres = true;
	}



	public void Rest_Espina(){
		VarVaciaespina += 1;
		Acres_espina = true;
	}
}
