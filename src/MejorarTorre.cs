/*
 * Runs on a placed tower to show and hide its options panel and to sell or upgrade it. Selling
 * adds a refund to Manager_UI.dinero and destroys the tower. Upgrading checks dinero against a
 * static cost, swaps the tower for the TorreNivel2 prefab at the same pose and charges the cost.
 * The static bactivado is shared by all towers and can close every panel at once.
 */
using UnityEngine;
using UnityEngine.UI;


public class MejorarTorre : MonoBehaviour 
{

	public GameObject TorreNivel2, Opciones;
	public static int bactivado,CTBN2, TritorreActualizacion,TritorreActualizacion2, RotorActualizacion1,RotorActualizacion2;

	public SeleccionTorre scri;
	public GameObject to;

	public int NivelTorre1 = 1;

	public int bandera;
	// Use this for initialization
	void Start()
	{
		// Needs an object with exactly this name carrying SeleccionTorre; MejorarTorreNivel_Basica
		// writes to it.
		to = GameObject.Find("CamaraPlayer (1)");
		scri = to.GetComponent<SeleccionTorre>(); 
	}
	// Update is called once per frame
	void Update ()
	{
		// Whenever bactivado is 0 or 2, each tower zeroes its own bandera every frame. A panel can
		// therefore open only while bactivado is 1.
		if(bactivado == 2 || bactivado == 0)
		{
			bandera = 0;
			bactivado = 0;
		}
		
		// bandera 1 shows the panel, while 2 or 0 hides it and resets to 0. Two calls to
		// ActivarOpc thus open it and then close it; values above 2 leave it unchanged.
		if(bandera == 1)
		{
            Opciones.SetActive(true);
		}

		else if (bandera == 2 || bandera == 0)
		{
			Opciones.SetActive(false);
			bandera = 0;
		}
	}

	public void VenderTorre()
	{
		SeleccionTorre.activado++;
		// The refund is chosen by tag and level; for example, a Tritorre at level 2 returns 100.
		if(gameObject.tag == "Tower_1" && NivelTorre1 == 1)
		{
			Destroy(gameObject);
			Manager_UI.dinero += 30;
		}
		if(gameObject.tag == "Tower_1" && NivelTorre1 == 2)
		{
			Destroy(gameObject);
			Manager_UI.dinero += 50;
		}
		else if(gameObject.tag == "Tritorre" && NivelTorre1 == 1)
		{
			Destroy(gameObject);
			Manager_UI.dinero += 80;
		}
		else if(gameObject.tag == "Torreta" && NivelTorre1 == 1)
		{
			Destroy(gameObject);
			Manager_UI.dinero += 250;
		}
		else if(gameObject.tag == "Boxeador" && NivelTorre1 == 1)
		{
			Destroy(gameObject);
			Manager_UI.dinero += 30;
		}
		else if(gameObject.tag == "Canon" && NivelTorre1 == 1)
		{
			Destroy(gameObject);
			Manager_UI.dinero += 150;
		}
		else if(gameObject.tag == "Tritorre" && NivelTorre1 == 2)
		{
			Destroy(gameObject);
			Manager_UI.dinero += 100;
		}
		else if(gameObject.tag == "Tritorre" && NivelTorre1 == 3)
		{
			Destroy(gameObject);
			Manager_UI.dinero += 250;
		}
		else if(gameObject.tag == "Canon")
		{
			Destroy(gameObject);
			Manager_UI.dinero += 100;
		}

		else if(gameObject.tag == "RotorNavaja")
		{	if(NivelTorre1 == 1)
			{
			    Destroy(gameObject);
			    Manager_UI.dinero += 90;
			}
			if(NivelTorre1 == 2)
			{
				Destroy(gameObject);
				Manager_UI.dinero += 180;
			}
			if(NivelTorre1 == 3)
			{
				Destroy(gameObject);
				Manager_UI.dinero += 250;
			}
		}
	}

	public void MejorarTorreNivel_Basica()
	{
		bandera = 0;
		// The selection is cleared before the tower is replaced, so the camera script does not
		// keep a reference to the destroyed object.
		scri.Tower = null;
		//*******************mejora de la torre normal*************************
			if(gameObject.tag == "Tower_1" && NivelTorre1 == 1 && Manager_UI.dinero >= CTBN2)
			{
				// This raises the level only on the object being destroyed. The new instance takes
				// its NivelTorre1 from the TorreNivel2 prefab.
				NivelTorre1++;
				Destroy(gameObject);
				// Destroy takes effect at the end of the frame, so this object's transform can
				// still be read here.
				Instantiate(TorreNivel2,transform.position,transform.rotation);
				// Money is charged only after the check passes; for example, 150 minus a cost of
				// 100 leaves 50. If money is short, nothing changes.
				Manager_UI.dinero -= CTBN2;
			}

		//********************Mejora de la tritorre***************************
			else if(gameObject.tag == "Tritorre" && NivelTorre1 == 1 && Manager_UI.dinero >= TritorreActualizacion)
			{
				NivelTorre1++;
				Destroy(gameObject);
				Instantiate(TorreNivel2,transform.position,transform.rotation);
				Manager_UI.dinero -= TritorreActualizacion;
			}
			else if(gameObject.tag == "Tritorre" && NivelTorre1 == 2 && Manager_UI.dinero >= TritorreActualizacion2)
			{
				NivelTorre1++;
				Destroy(gameObject);
				Instantiate(TorreNivel2,transform.position,transform.rotation);
				Manager_UI.dinero -= TritorreActualizacion2;
			}
		//*********************Mejora Rotor Sierra***************************
		
			else if(gameObject.tag == "RotorNavaja" && NivelTorre1 == 1 && Manager_UI.dinero >= RotorActualizacion1)
			{
				NivelTorre1++;
				Destroy(gameObject);
				Instantiate(TorreNivel2,transform.position,transform.rotation);
				Manager_UI.dinero -= RotorActualizacion1;
			}
			
			else if(gameObject.tag == "RotorNavaja" && NivelTorre1 == 2 && Manager_UI.dinero >= RotorActualizacion2)
			{
				NivelTorre1++;
				Destroy(gameObject);
				Instantiate(TorreNivel2,transform.position,transform.rotation);
				Manager_UI.dinero -= RotorActualizacion2;
			}
	}

	void ActivarOpc()

	{
		bandera++;
		

    }

	void DesactivarOpc()

	{
		bandera = 0;
		bactivado =0;
    }

}
