/*
 * Spawns a chosen tower at a random spot and switches the HUD into placement mode. Each public
 * method is a button handler with the same steps: instantiate the prefab, hide the weapon menu,
 * show the accept/cancel controls, raise the static Bandera flag, ask the InstanciarTorres
 * reference to find the new tower, then hide the mine, bomb and spike buttons. Spawn_Bombas reads
 * Bandera and keeps the weapon menu hidden while it is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnerArmas : MonoBehaviour
{

	public GameObject TorreBasica,TowerCanon_1,Tritorre,Torreta,RotorNavaja, Boxeador,mina,bomba,espina;
	public GameObject ManagerArmas,AceptarCancelar;
    /// <summary>
    /// Static so other scripts can tell that a tower placement is pending; this class sets it true
    /// and never clears it.
    /// </summary>
    public static bool Bandera = false;
	public InstanciarTorres inst;


	/// <summary>
	/// Random.Range(1,5) excludes its upper bound, so X and Z are each 1 to 4. Random.Range(2,2)
	/// returns its minimum, so Y is always 2; one possible result is (3,2,1).
	/// </summary>
	private Vector3 GeneratedPosition(){
		int posisionX = Random.Range(1,5);
		int posisionY = Random.Range(2, 2);
		int posisionZ = Random.Range(1, 5);


		return new Vector3(posisionX, posisionY, posisionZ);
	}

	void Update(){

	}
	public void InstanciarTorreBasica()
	{

			Instantiate(TorreBasica, GeneratedPosition (), transform.rotation);
			// Only the basic tower and the boxer set the tutorial's tower-selected flag.
			Manager_Tutorial.SelleccionoTorre = true;
		ManagerArmas.SetActive (false);
		AceptarCancelar.SetActive (true);
        Bandera = true;
        inst.Buscar ();
		mina.SetActive (false);
		bomba.SetActive (false);
		espina.SetActive (false);
	}
	public void InstanciarTowercanon(){
            Instantiate(TowerCanon_1, GeneratedPosition(), transform.rotation);
			ManagerArmas.SetActive (false);
			AceptarCancelar.SetActive (true);
            Bandera = true;
		inst.Buscarcanon ();
		mina.SetActive (false);
		bomba.SetActive (false);
		espina.SetActive (false);
	}
	public void InstanciarTritorre(){
        
			Instantiate(Tritorre, GeneratedPosition(), transform.rotation);
			ManagerArmas.SetActive (false);
			AceptarCancelar.SetActive (true);
            Bandera = true;
		inst.Buscartritorre ();
		mina.SetActive (false);
		bomba.SetActive (false);
		espina.SetActive (false);
	}
	public void Instanciar_Torreta(){
			Instantiate(Torreta, GeneratedPosition(), transform.rotation);
			ManagerArmas.SetActive (false);
			AceptarCancelar.SetActive (true);
            Bandera = true;
		inst.Buscartorreta ();
		mina.SetActive (false);
		bomba.SetActive (false);
		espina.SetActive (false);
	}

	public void Intanciar_RotorNavaja(){
			Instantiate(RotorNavaja, GeneratedPosition(), transform.rotation);
			ManagerArmas.SetActive (false);
			AceptarCancelar.SetActive (true);
            Bandera = true;
		inst.BuscarRotor ();
		mina.SetActive (false);
		bomba.SetActive (false);
		espina.SetActive (false);
	}
	public void Intanciar_Boxeador(){
			Manager_Tutorial.SelleccionoTorre = true;
			Instantiate(Boxeador, GeneratedPosition(), transform.rotation);
			ManagerArmas.SetActive (false);
			AceptarCancelar.SetActive (true);
            Bandera = true;
		inst.BuscarBoxeador ();
		mina.SetActive (false);
		bomba.SetActive (false);
		espina.SetActive (false);
	}



}
