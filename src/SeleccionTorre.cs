/*
 * Each frame this panel reads the selected tower's MejorarTorre component and writes its level,
 * upgrade cost, sell value and sprite into the menu. The language comes from PlayerPref.Idioma,
 * and the upgrade button is enabled by comparing Manager_UI.dinero with static costs on
 * MejorarTorre. A tap starting this frame raycasts from the main camera: a tower-tagged collider
 * increments the static counter activado and stores the hit's MejorarTorre as Tower, a placement
 * tile resets the counter and releases the tower, and a coin has Estado called on it. activado
 * drives the panel: 1 shows it, 0 hides it and clears Tower, and anything above 1 becomes 0, so a
 * second tower tap closes the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class SeleccionTorre : MonoBehaviour {
	/// <summary>
	/// Kept as a field so each raycast writes its result here with out; it keeps the last hit
	/// between frames.
	/// </summary>
	RaycastHit Hit;
	public MejorarTorre Tower;
	public GameObject MenuMj;

	/// <summary>
	/// Static, so it keeps its value across instances and scene loads until Start sets it back to
	/// 0.
	/// </summary>
	public static int activado;
	public Text Text_Nivel;
	public Text Text_P_Vender;
	public Text Text_P_Actualizar;
    public Button BotonMejorar;
	public GameObject Colli;

	public bool mejorado = false;
    /// <summary>
    /// True while the panel is open. Update copies it into Tower.bandera before the panel block
    /// sets it, so the tower sees the change one frame later.
    /// </summary>
    public bool ActEst;

	public GameObject Particulas_Actualizar,Particulas_Destruir;

	public Image Torre;
	public Sprite Torre_nivel2;
	public Sprite Tritorre_nivel2,tritorre_nivel3;
	public Sprite canon,Boxeador,torreta,Rotorn2,Rotorn3;
    public GameObject armas;

    
	public Moneda moneda;

	void Start () {
		//inicializar contador
		activado = 0;
	}

	// Update is called once per frame
	void Update () {
		// When nothing is selected, MejorarTorre.bactivado is cleared every frame.
		if(Tower == null){
            MejorarTorre.bactivado = 0;
        }

        if (Tower != null){
            

			//Actualizar estado
			if(ActEst){
				Tower.bandera = 1;
			}else{
				Tower.bandera = 0;
			}

			/*torre1*/
			//si el objeto es torre 1 el caso 1 ""
			if(Tower.tag == "Tower_1"){

				//nivel de torreta y precio
				if(Tower.NivelTorre1 == 2){
					if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel Maximo";

				    }else
				    {
					    Text_Nivel.text = " Maximum level";
				    }
					Text_P_Actualizar.text = "X";
					Text_P_Vender.text = "$ +50";
					if (Torre != null){
						Torre.sprite = Torre_nivel2;
					}
					
				}else{

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel " + Tower.NivelTorre1;

				    }else
				    {
					    Text_Nivel.text = " Level " + Tower.NivelTorre1;
				    }
					Text_P_Actualizar.text = "$ -"+MejorarTorre.CTBN2;
					Text_P_Vender.text = "$ +30";
					if (Torre != null){
						Torre.sprite = Torre_nivel2;
					}
				}

				//activar si el dinero es mayor al precio
				if(Tower.NivelTorre1 == 1 &&  Manager_UI.dinero >= MejorarTorre.CTBN2){

							BotonMejorar.interactable = true;
				}else{
							BotonMejorar.interactable = false;
				}
			}
			/*torreta*/
			if(Tower.tag == "Torreta"){

				// Torreta, Boxeador and Canon have one level. Level 1 shows the maximum text, and
				// the upgrade button is always disabled for these tags.
				if(Tower.NivelTorre1 == 1){

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel Maximo";

				    }else
				    {
					    Text_Nivel.text = " Maximum level";
				    }
					Text_P_Actualizar.text = "X";
					Text_P_Vender.text = "$ +250";
					if (Torre != null){
						Torre.sprite = torreta;
					}
				}else{

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel " + Tower.NivelTorre1;

				    }else
				    {
					    Text_Nivel.text = " Level " + Tower.NivelTorre1;
				    }
					Text_P_Actualizar.text = "$ -"+MejorarTorre.CTBN2;
					Text_P_Vender.text = "$ +30";
					if (Torre != null){
						Torre.sprite = torreta;
					}
				}

					BotonMejorar.interactable = false;
			}
			/*boxeador*/
			if(Tower.tag == "Boxeador"){

				if(Tower.NivelTorre1 == 1){

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel Maximo";

				    }else
				    {
					    Text_Nivel.text = " Maximum level";
				    }
					Text_P_Actualizar.text = "X";
					Text_P_Vender.text = "$ +30";
					if (Torre != null){
						Torre.sprite = Boxeador;
					}
				}else{

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel " + Tower.NivelTorre1;

				    }else
				    {
					    Text_Nivel.text = " Level " + Tower.NivelTorre1;
				    }
					Text_P_Actualizar.text = "$ -"+MejorarTorre.CTBN2;
					Text_P_Vender.text = "$ +30";
					if (Torre != null){
						Torre.sprite = Boxeador;
					}
				}
					BotonMejorar.interactable = false;
			}
			/*canon*/
			if(Tower.tag == "Canon"){
				if(Tower.NivelTorre1 == 1){

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel Maximo";

				    }else
				    {
					    Text_Nivel.text = " Maximum level";
				    }
					Text_P_Actualizar.text = "X";
					Text_P_Vender.text = "$ +30";
					if (Torre != null){
						Torre.sprite = canon;
					}
				}else{

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel " + Tower.NivelTorre1;

				    }else
				    {
					    Text_Nivel.text = " Level " + Tower.NivelTorre1;
				    }
					Text_P_Actualizar.text = "$ -"+MejorarTorre.CTBN2;
					Text_P_Vender.text = "$ +30";
					if (Torre != null){
						Torre.sprite = canon;
					}
				}
					BotonMejorar.interactable = false;
				}
			/*Rotor*/
			else if(Tower.tag == "RotorNavaja"){
				// RotorNavaja upgrades twice. Level 1 is checked against RotorActualizacion1 and
				// level 2 against RotorActualizacion2, and any other level leaves the button
				// disabled.
				if((Tower.NivelTorre1 == 1 && Manager_UI.dinero >=MejorarTorre.RotorActualizacion1)  || (Tower.NivelTorre1 == 2 && Manager_UI.dinero >= MejorarTorre.RotorActualizacion2)){
							BotonMejorar.interactable = true;
				}else{
							BotonMejorar.interactable = false;
				}
				/*nivel 1 y 2 */
				if(Tower.NivelTorre1 == 1){

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel " + Tower.NivelTorre1;

				    }else
				    {
					    Text_Nivel.text = " Level " + Tower.NivelTorre1;
				    }
					Text_P_Actualizar.text = "$-"+MejorarTorre.RotorActualizacion1;
					Text_P_Vender.text = "$ +90";
					if (Torre != null){
						Torre.sprite = Rotorn2;
					}
				}else if(Tower.NivelTorre1 == 2){
				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel " + Tower.NivelTorre1;

				    }else
				    {
					    Text_Nivel.text = " Level " + Tower.NivelTorre1;
				    }
					Text_P_Actualizar.text = "$-"+MejorarTorre.RotorActualizacion2;
					Text_P_Vender.text = "$ +180";
					if (Torre != null){
						Torre.sprite = Rotorn3;
					}
				}else{

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel Maximo";

				    }else
				    {
					    Text_Nivel.text = " Maximum level";
				    }
					Text_P_Actualizar.text = "x";
					Text_P_Vender.text = "$ +250";
					if (Torre != null){
						Torre.sprite = Rotorn3;
					}
				}
			}
			/*tritorre*/
			else if(Tower.tag == "Tritorre"){

				/*nivel 1 y 2*/
				if(Tower.NivelTorre1 == 2){

					Text_P_Actualizar.text = "$ -"+MejorarTorre.TritorreActualizacion2;
					Text_P_Vender.text = "$ +100";
					if (Torre != null){
						Torre.sprite = tritorre_nivel3;
					}
				}
				if(Tower.NivelTorre1 == 1){

					Text_P_Actualizar.text = "$ -"+MejorarTorre.TritorreActualizacion;
					Text_P_Vender.text = "$ +80";
					if (Torre != null){
						Torre.sprite = Tritorre_nivel2;
					}
				}

				if(Tower.NivelTorre1 == 3){

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel Maximo";

				    }else
				    {
					    Text_Nivel.text = " Maximum level";
				    }
					Text_P_Actualizar.text = "X";
					Text_P_Vender.text = "$ +250";
					if (Torre != null){
						Torre.sprite = tritorre_nivel3;
					}
				}
				else{

				    if (PlayerPref.Idioma == "Espanol")
				    {
					    Text_Nivel.text = " Nivel " + Tower.NivelTorre1;

				    }else
				    {
					    Text_Nivel.text = " Level " + Tower.NivelTorre1;
				    }
				}


				// Level 2 compares money with TritorreActualizacion2 and level 1 with
				// TritorreActualizacion, so level 3 never enables the button.
				if((Tower.NivelTorre1 == 2 && Manager_UI.dinero >= MejorarTorre.TritorreActualizacion2) || (Tower.NivelTorre1 == 1 && Manager_UI.dinero >= MejorarTorre.TritorreActualizacion)){
							BotonMejorar.interactable = true;
				}else{
							BotonMejorar.interactable = false;
				}
			}else if (Tower.tag == "canon" && activado == 1)
			{
				if (Torre != null)
				{
					Torre.sprite = canon;
				}
			}
		}

		//activar panel
		if(activado == 1){
			MenuMj.SetActive(true);
			Colli.SetActive(true);
			ActEst = true;
			// Torre is looked up by name every frame while the panel is open. The sprite code
			// null-checks it, because it is null until this first runs.
			Torre = GameObject.Find("Imagen_torre").GetComponent<Image>();
		}else if(activado == 0){
			Colli.SetActive(false);
			MenuMj.SetActive(false);
			ActEst = false;
			// Clearing Tower here makes the next frame reset MejorarTorre.bactivado at the top of
			// Update.
			Tower = null;
		}

		//reset contador
		if(activado > 1){
			activado = 0;
		}

        if (Input.touchCount > 0)
        {
            // Only the first finger's Began phase counts, so one tap casts one ray.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                //si se da click hacer esto
                Touch touch = Input.GetTouch(0);
                Ray r = Camera.main.ScreenPointToRay(touch.position);

                if (Physics.Raycast(r, out Hit))
                {
                    //si el objeto del rayo se llame torre activar()
                    if (Hit.collider.tag == "Tower_1" ||
                    Hit.collider.tag == "Tritorre" ||
                    Hit.collider.tag == "RotorNavaja" ||
                    Hit.collider.tag == "Torreta" ||
                    Hit.collider.tag == "Boxeador" ||
                    Hit.collider.tag == "Canon")
                    {

                        //si el click xes en torre activar la opcion 
                        //si puede colocar armas y bombas activar la opcion
                        if (Spawn_Bombas.BombasInstans == false)
                        {


                            //if por si el tutorial esta activo
                            if (!SpawnerArmas.Bandera)
                            {
                                // Tower still holds the previous selection here, so the weapons
                                // object hides on a first selection and shows when one already
                                // exists.
                                if(Tower == null)
                                {
                                    armas.SetActive(false);
                                }
                                else
                                {
                                    armas.SetActive(true);
                                }
                                activado++;
						        MejorarTorre.bactivado++;
						        // Hit.transform is the transform of the hit rigidbody, or of the
						        // collider if it has none. If that object lacks MejorarTorre,
						        // Tower becomes null.
						        Tower = Hit.transform.GetComponent<MejorarTorre> ();

					        }
					    }
                    }
                    else if (Hit.collider.tag == "PuedeColocar" || Hit.collider.tag == "NoPuedeColocar")
                    {
                        //si da click en otra cosa volver a reset de contador
                        //desactivar la opcion
                        MejorarTorre.bactivado = 0;
                        // A tap on any placement tile drops the selection: it clears both
                        // counters, then tells the tower by message name to run DesactivarOpc and
                        // hides the menu at once.
                        if(Tower != null)
                        {
                            Tower.bandera = 0;
                        }
                        activado = 0;
                        if (Tower)
                        {
                            Tower.SendMessage("DesactivarOpc");
                            MenuMj.SetActive(false);
                            if(Tower != null)
                            {
                                armas.SetActive(true);
                                Tower = null;
                            }
                        }
                    }else if(Hit.collider.tag == "Moneda")
                    {
                        // Coins are collected through Moneda.Estado. A tagged object without the
                        // component is skipped.
                        moneda = Hit.transform.GetComponent<Moneda>();
                        if(moneda != null)
                        {
                            moneda.Estado();
                        }
                    }
                }
            }
        }


		}

	/*invocar accion con delay mejorar*/
	public void TimeMejorar(){
		// Invoke looks the method up by its string name after 0.2 seconds, so renaming Mejorar
		// breaks this call without a compile error.
		Invoke ("Mejorar",0.2f);
	}
	/*mejorar la torrre seleccionada*/
	public void Mejorar(){

        if (Tower != null)
        {
            armas.SetActive(true);
		    // The particles spawn at the tower's current position. Then bandera is cleared, the
		    // level is raised, and activado is set to 0 so the panel closes on the next frame.
		    Instantiate(Particulas_Actualizar, Tower.transform.position, Tower.transform.rotation);
		    Tower.bandera = 0;
		    Tower.MejorarTorreNivel_Basica ();
	    	activado = 0;
        }

	}

	/*invocar accion con delay vender*/
	public void TimeVender(){
		// Uses the same 0.2 second delay and name-based lookup as TimeMejorar, so Vender must keep
		// its name.
		Invoke ("Vender",0.2f);
	}
	/*vender la torre */
	public void Vender(){
        // Unlike Mejorar, this leaves activado and Tower unchanged. The particles are placed using
        // the tower's transform after VenderTorre runs.
        if (Tower != null)
        {
            armas.SetActive(true);
            Tower.VenderTorre();
            Instantiate(Particulas_Destruir, Tower.transform.position, Tower.transform.rotation);
        }
	}

	public void MoverCam(){
		// Needs an Animation component on this object holding a clip with this exact name.
		GetComponent<Animation> ().Play("Animacion_camara_bomba");
	}
}
