/*
 * A mine that blows up on the first EnemyCol it touches. It spawns the explosion prefab and tells
 * Spawn_Bombas on the UI object to run Rest_Mina. It also tells the SeleccionTorre camera to run
 * MoverCam and vibrates the phone when vibration is on.
 */
using UnityEngine;
using UnityEngine.AI;

public class Dano_mina : MonoBehaviour 
{
    public GameObject explo;
    public Spawn_Bombas Minas;
    public SeleccionTorre Anim_Cam;
	void Start () 
    {
        Anim_Cam = GameObject.Find("CamaraPlayer (1)").GetComponent<SeleccionTorre>(); //aqui tomara el script de Animacion de la camara
        Minas = GameObject.Find("UI").GetComponent<Spawn_Bombas>(); //aqui buscara la mina desde el scruip en general de la torre minas
	}
	

	void OnTriggerEnter(Collider obj) //aqui le dice que detecte al objeto de la clase collider y se destruya
    {
        if (obj.gameObject.name == "EnemyCol") // aqui le dice que es sloo si identifica al objeto enemigo
        {
            // Destroy takes effect at the end of the frame, so the lines after it still run and
            // use this mine's position.
            Destroy(gameObject);//para que se destuya este objeto cuando colicione con el robot
            Instantiate(explo, transform.position, transform.rotation); //se crea el prefab de explosion  con la posicion del movimiento
            Minas.SendMessage("Rest_Mina"); // aqui daria un mensaje un recordatorio para reducir el contador de la torreta minas en este caso mina es un contador asignado
            Anim_Cam.SendMessage("MoverCam"); // aqui enviamos un mensaje a la camara para que regrese a su posicion 
            // A value of 0 means vibration is on, the same meaning cambioidiomav shows as On.
            if (PlayerPref.Vibracion == 0)
            {
                Handheld.Vibrate();//aqui se le asigna una vibracion  propia del telefono
            }
        }
    }
}
