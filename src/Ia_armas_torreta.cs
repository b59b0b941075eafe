/*
 * Aims a turret with a spinning rotor at one enemy and fires a shot plus a Par object each time
 * its cooldown ends. While the robot shutdown flag in PlayerPref is set, the turret freezes and
 * shows Danog. OnTriggerStay chooses the target. Update spins the rotor, turns the body, raycasts
 * from PuntoTiro and counts down RateOnFire, and Disparar fires and restarts the cooldown. The
 * rotor speed jumps to 100 while an enemy is in range and eases back to zero once none is held.
 */
using UnityEngine;

public class Ia_armas_torreta : MonoBehaviour
{

    public GameObject Enemy; //enemigo

    public float RotSpeed;	//velocidad de rotacion

    public GameObject tiro;	//balaPrefab

    public Transform PuntoTiro;	//PuntoDisparo1
    public Transform PuntoTiro2;//PuntoDisparo2

    float RateOnFire;//rateOfFire

    public float TiempoDisparo = 10f;

    RaycastHit Hit;	// recipiente de impacto

    public bool PuedeDispara; //puedeDisparar

    public bool visto;//visto

    public float DistanciaTiro; //distanciaTiro

    public GameObject Rotor_Torreta; //torreta_R

    public AudioClip Disparo; //audioClip

    private AudioSource Audio; //fuente de audio

    private IA_Armas MDistanciaTiro;

    public GameObject Par;

    /// <summary>
    /// Degrees the rotor turns per frame around its local z axis. The value isn't scaled by
    /// deltaTime, so the spin rate follows the frame rate.
    /// </summary>
    public float Velocidad_Rotacion;

    public static bool danotr;//danotr

    public GameObject Danog;

    public static float TimeDisabledtr;//timeDisabledtr

    // Use this for initialization
    void Start()
    {
        MDistanciaTiro = GetComponent<IA_Armas>();
        Audio = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPref.Dano_Robot == false)
        {
            Danog.SetActive(false);
            Rotor_Torreta.transform.Rotate(0, 0, Velocidad_Rotacion);

            // The slow-down further below runs after this clamp, so a value that goes negative is
            // applied once by the next frame's Rotate before it is reset here.
            if (Velocidad_Rotacion < 0)
            {
                Velocidad_Rotacion = 0;
            }

            if (Enemy != null)
            {

                if (Vector3.Distance(Enemy.transform.position, transform.position) <= DistanciaTiro)
                {


                    Velocidad_Rotacion = 100;


                    // Each frame covers the fraction RotSpeed * deltaTime of the remaining angle,
                    // so the turn eases in as it approaches the enemy.
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Enemy.transform.position - transform.position), RotSpeed * Time.deltaTime);

                    // The ray has no length or layer limit, so only the first collider hit
                    // decides, and it must carry one of the listed tags.
                    if (Physics.Raycast(PuntoTiro.transform.position, PuntoTiro.transform.forward, out Hit))
                    {
                        if (Hit.collider.tag == "Enemigo" || Hit.collider.tag == "Robot" || Hit.collider.tag == "Tritorre" || Hit.collider.tag == "Tower_1" || Hit.collider.tag == "RotorNavaja" || Hit.collider.tag == "Boxeador" || Hit.collider.tag == "Canon" || Hit.collider.tag == "Torreta" || Hit.collider.tag == "Moneda")
                        {
                            if (PuedeDispara)
                            {
                                Disparar();
                            }

                        }
                    }
                }
                else
                {
                    Enemy = null;
                }
            }
            else if (Velocidad_Rotacion > 0)
            {
                Velocidad_Rotacion -= 25 * Time.deltaTime;
            }

            if (RateOnFire > 0)//deltatiempoFire
                RateOnFire -= Time.deltaTime;

            // This flag is set after the firing check, so a shot fired this frame is followed
            // straight away by false until the cooldown runs out.
            if (RateOnFire <= 0)//deltatiempoFire
            {
                RateOnFire = 0;
                PuedeDispara = true;
            }

            else
            {
                PuedeDispara = false;
            }
        }
        else if(PlayerPref.TimeDisabled > 0)
        {
            Danog.SetActive(true);
        }
        else
        {
            Danog.SetActive(false);
            PlayerPref.Dano_Robot = false;
            PlayerPref.TimeDisabledtc = 0;
        }
    }

    void OnTriggerStay(Collider obj)
    {
        if (obj.gameObject.name == "EnemyCol")//enemigo
        {
            if (Enemy == null)//enemigo
            {
                // A target is taken only when none is held, and it is the parent of the EnemyCol
                // collider.
                Enemy = obj.gameObject.transform.parent.gameObject;
            }

        }
    }

    void Disparar()
    {
        Audio.PlayOneShot(Disparo);

        Instantiate(tiro, PuntoTiro.position, transform.rotation);

        Instantiate(Par, PuntoTiro2.position, transform.rotation);

        // Restarts the cooldown. With TiempoDisparo 10 at 60 fps that is about 600 frames.
        RateOnFire = TiempoDisparo;


    }
}
