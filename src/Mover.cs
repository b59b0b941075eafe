/*
 * Moves a placement preview under the mouse and decides each frame whether it can be placed. Rays
 * from probe objects PL to PL4 check the ground tags, and trigger contacts with towers or
 * obstacles set col, which blocks placement. Together these set puedeInstanciar and tint img green
 * or red. InstanciarTorre1 then spawns the real tower and particles, destroys the preview and
 * deducts the price.
 */
using UnityEngine;
using UnityEngine.UI;
public class Mover : MonoBehaviour {

	RaycastHit Hit,punto,punto2,punto3,punto4;
	public GameObject PL,PL2,PL3,PL4;
	public Vector3 point;
	public Image img;
	
	public GameObject Tower, canon,Tritorre,Torreta,Rotor,Boxeador;

	public bool puedeInstanciar =false , col;

	public GameObject particulas;
	/// <summary>
	/// Shared prices read by Manager_UI's shop buttons and by InstanciarTorre1 when charging.
	/// </summary>
	public static int Tower1_basico,Tower2_canon,Tritorre_n1,Torreta_precio,PrecioRotor,PrecioBoxedor;

	// Use this for initialization
	void Start ()
	{
		img = GetComponentInChildren<Image>();
	}
	
	// Update is called once per frame
	void Update ()
	{

		

			if (gameObject.tag == "Canon")
			{
				// Four probes, one per corner, must all hit something. If any ray misses,
				// puedeInstanciar and the tint keep last frame's values.
				if(Physics.Raycast(PL.transform.position,PL.transform.forward, out punto) && Physics.Raycast(PL2.transform.position,PL2.transform.forward, out punto2) && Physics.Raycast(PL3.transform.position,PL3.transform.forward, out punto3) && Physics.Raycast(PL4.transform.position,PL4.transform.forward, out punto4))
				{
			
				// Placement needs all four hits on PuedeColocar. Any NoPuedeColocar hit blocks it,
				// and a mix with other tags leaves the state unchanged.
				if(punto.collider.tag =="PuedeColocar" && punto2.collider.tag =="PuedeColocar" && punto3.collider.tag =="PuedeColocar" && punto4.collider.tag =="PuedeColocar" )
				{
					// Valid ground is still refused while the preview overlaps another tower or an
					// obstacle.
					if(col == true)
					{
						img.color = new Color(1,0,0,0.25f);
						puedeInstanciar = false;
					}
					else
					{
						img.color = new Color(0  ,2  ,0,0.25f);
						puedeInstanciar = true;
					}
				}

				else if(punto.collider.tag =="NoPuedeColocar" || punto2.collider.tag =="NoPuedeColocar" || punto3.collider.tag =="NoPuedeColocar" || punto4.collider.tag =="NoPuedeColocar")
				{
					img.color = new Color(1,0,0,0.25f); 
					puedeInstanciar = false;
				}
				}

			}


		else if(gameObject.tag == "Tritorre" || gameObject.tag == "Torreta" || gameObject.tag == "RotorNavaja" || gameObject.tag == "BoxeadorEditor")
			{
			// These tags use the same four-probe test as Canon; in addition, valid ground sets the
			// tutorial flag even when col blocks placement.
			if(Physics.Raycast(PL.transform.position,PL.transform.forward, out punto) && Physics.Raycast(PL2.transform.position,PL2.transform.forward, out punto2) && Physics.Raycast(PL3.transform.position,PL3.transform.forward, out punto3) && Physics.Raycast(PL4.transform.position,PL4.transform.forward, out punto4))
			{
				if(punto.collider.tag =="PuedeColocar" && punto2.collider.tag =="PuedeColocar" && punto3.collider.tag =="PuedeColocar" && punto4.collider.tag =="PuedeColocar" )
				{
					Manager_Tutorial.LugarEspawnear = true;

					if(col == true)
					{
						img.color = new Color(1,0,0,0.25f);
						puedeInstanciar = false;
					}
					else
					{
						img.color = new Color(0  ,2  ,0,0.25f);
						puedeInstanciar = true;
					}
				}
				
				else if(punto.collider.tag =="NoPuedeColocar" || punto2.collider.tag =="NoPuedeColocar" || punto3.collider.tag =="NoPuedeColocar" || punto4.collider.tag =="NoPuedeColocar")
				{
					img.color = new Color(1,0,0,0.25f);
					puedeInstanciar = false;
				}
			}

		}

		else if(Physics.Raycast(PL.transform.position,PL.transform.forward, out punto))
		{
			if(punto.collider.tag =="PuedeColocar")
			{

				if(col == true)
				{
					img.color = new Color(1,0,0,0.25f);
					puedeInstanciar = false;
				}
				else
				{
					img.color = new Color(0,2,  0,0.25f);
					puedeInstanciar = true;
				}
				Manager_Tutorial.LugarEspawnear = true;
			}

			else if(punto.collider.tag =="NoPuedeColocar")
			{
				img.color = new Color(1,0,  0,0.25f);
				puedeInstanciar = false;
			}

		}
	}



	public void mover()
	{
		if(Input.GetMouseButton(0))
		{
			var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			if(Physics.Raycast(ray, out Hit))
			{
				// The preview follows the hit point in x and z only while the left button is held,
				// with height fixed at 2.
				transform.position = new Vector3(Hit.point.x,2,Hit.point.z);
			}

		}

	}

	public void InstanciarTorre1()
	{
		// Each branch needs its own tag, a valid spot and enough money. For example, with dinero
		// 250 and a Canon price of 150, the balance becomes 100.
		if(gameObject.tag == "Canon" && puedeInstanciar== true && Manager_UI.dinero >= Mover.Tower2_canon)
		{
			Instantiate(canon,transform.position,transform.rotation);
			Instantiate(particulas,transform.position,transform.rotation);
			// Destroy is deferred to the end of the frame, so the tag checks after this one still
			// run. No other branch matches, because the tags differ.
			Destroy(this.gameObject);
			Manager_UI.dinero -= Mover.Tower2_canon;
		}
		if(gameObject.tag == "Tower_1" && puedeInstanciar== true && Manager_UI.dinero >= Mover.Tower1_basico)
		{
			Instantiate(Tower,transform.position,transform.rotation);
			Instantiate(particulas,transform.position,transform.rotation);
			Destroy(this.gameObject);
			Manager_UI.dinero -= Mover.Tower1_basico;
			// Placing a Tower_1 also tells the tutorial that a tower was spawned.
			Manager_Tutorial.Spawneo	 = true;

		}
		else
		{

		}
		if(gameObject.tag == "Tritorre" && puedeInstanciar== true && Manager_UI.dinero >= Mover.Tritorre_n1)
		{
			Instantiate(Tritorre,transform.position,transform.rotation);
			Instantiate(particulas,transform.position,transform.rotation);
			Destroy(this.gameObject);
			Manager_UI.dinero -= Mover.Tritorre_n1;
		}
		else
		{
			
		}
		if(gameObject.tag == "Torreta" && puedeInstanciar== true && Manager_UI.dinero >= Mover.Torreta_precio)
		{
			Instantiate(Torreta,transform.position,transform.rotation);
			Instantiate(particulas,transform.position,transform.rotation);
			Destroy(this.gameObject);
			Manager_UI.dinero -= Mover.Torreta_precio;
		}
		else
		{
			
		}
		if(gameObject.tag == "RotorNavajaEditor" && puedeInstanciar== true && Manager_UI.dinero >= Mover.PrecioRotor)
		{
			Instantiate(Rotor,transform.position,transform.rotation);
			Instantiate(particulas,transform.position,transform.rotation);
			Destroy(this.gameObject);
			Manager_UI.dinero -= Mover.PrecioRotor;
		}
		else
		{
			
		}

		if(gameObject.tag == "BoxeadorEditor" && puedeInstanciar== true && Manager_UI.dinero >= Mover.PrecioBoxedor)
		{
			Instantiate(Boxeador,transform.position,transform.rotation);
			Instantiate(particulas,transform.position,transform.rotation);
			Destroy(this.gameObject);
			Manager_UI.dinero -= Mover.PrecioBoxedor;
		}
		else
		{
			
		}
	}

	public void Destruir()
	{
		Destroy(this.gameObject);
	}

	/// <summary>
	/// col is a single flag, not a count: entering any listed object sets it. Leaving any one of
	/// them clears it, even while another still overlaps.
	/// </summary>
	void OnTriggerEnter(Collider Objeto)
	{
		if(Objeto.gameObject.tag == "Tower_1" || Objeto.gameObject.tag == "Canon" || Objeto.gameObject.tag == "Tritorre" || Objeto.gameObject.tag == "Boxeador" ||  Objeto.gameObject.tag == "Torreta" || Objeto.gameObject.tag == "Obstaculo" || Objeto.gameObject.tag == "RotorNavaja" || Objeto.gameObject.tag == "BoxeadorEditor" )
		{
			col =true;
		}
	}

	void OnTriggerExit(Collider Objeto)
	{
		if(Objeto.gameObject.tag == "Tower_1" || Objeto.gameObject.tag == "Canon" || Objeto.gameObject.tag == "Tritorre" || Objeto.gameObject.tag == "Boxeador" || Objeto.gameObject.tag == "Torreta" || Objeto.gameObject.tag == "Obstaculo" || Objeto.gameObject.tag == "RotorNavaja" || Objeto.gameObject.tag == "BoxeadorEditor")
		{
			col =false;
		}
	}
}
