/*
 * Flies a bomb forward at speed while turning it toward the point it took from Spawn_Bombas on
 * start. It explodes on hitting the EnemyCol collider or a surface tagged for placement. Each
 * explosion spawns the Explosion prefab, sends MoverCam to the camera script, and vibrates the
 * device when PlayerPref.Vibracion is 0.
 */
using UnityEngine;

public class Mover_bomba : MonoBehaviour {
    public float speed;

    public Vector3 Posision;
    public IA_Enemigo enem;
    public SeleccionTorre Anim_Cam;

    public GameObject Explosion;
    void Start()
    {
        Posision = Spawn_Bombas.Posision_;
        Anim_Cam = GameObject.Find("CamaraPlayer (1)").GetComponent<SeleccionTorre>();
        Anim_Cam.SendMessage("MoverCam");
    }

    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
        Quaternion targetRotation = Quaternion.LookRotation(Posision - this.gameObject.transform.position);
        // Slerp clamps its factor at 1, and deltaTime × 100 reaches 1 at frame times of 0.01 s or
        // more, so at normal frame rates the bomb snaps straight toward the target.
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 100);
    }
    void OnTriggerEnter(Collider Col)
    {
      
        if(Col.gameObject.name == "EnemyCol")
        {
            // Destroy takes effect at the end of the frame, so the lines after it still run.
            Destroy(this.gameObject);
            Anim_Cam.SendMessage("MoverCam");
            Instantiate(Explosion, transform.position, transform.rotation);
            if(PlayerPref.Vibracion == 0)
            Handheld.Vibrate();
        }
        else if(Col.gameObject.tag == "PuedeColocar" || Col.gameObject.tag == "NoPuedeColocar" || Col.gameObject.tag =="DisabledPower")
        {
            Destroy(this.gameObject);
            Instantiate(Explosion, transform.position, transform.rotation);
            Anim_Cam.SendMessage("MoverCam");
            if (PlayerPref.Vibracion == 0)
                Handheld.Vibrate();

        }
    }
}
