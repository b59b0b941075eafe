/*
 * Aims a three-barrel turret at one enemy at a time and fires a volley, one shot per barrel a
 * second apart, unless a robot has shut the turrets down. OnTriggerStay picks the target. Update
 * turns towards it, checks the line of fire with a raycast and counts down the cooldown. Disparar
 * starts the Disparar2 and Disparar3 chain through Invoke. The shutdown state lives in static
 * PlayerPref fields shared with every turret and the robot, and while PlayerPref.Dano_Robot is
 * true this turret only shows danog.
 */
using UnityEngine;
using UnityEngine.UI;

public class IA_Arma_triCanon : MonoBehaviour
{

    public GameObject Enemy; //enemigo

    public float RotSpeed;	//velocidad de rotacion

    public GameObject tiro;	//balaPrefab

    public Transform PuntoTiro;	//PuntoDisparo1
    public Transform PuntoTiro2;//PuntoDisparo2
    public Transform PuntoTiro3;//PuntoDisparo3

    /// <summary>
    /// Seconds of cooldown left. Disparar sets it to TiempoDisparo and Update counts it down, so a
    /// TiempoDisparo of 10 gives ten seconds from one volley to the next.
    /// </summary>
    public float RateOnFire;//rateOfFire

    public float TiempoDisparo = 10f;

    RaycastHit Hit;	// recipiente de impacto

    public bool PuedeDispara; //puedeDisparar

    public bool visto;//visto

    public float DistanciaTiro; //distanciaTiro

    private AudioSource Audio; //fuente de audio

    public AudioClip Disparo; //audioClip

    private IA_Arma_triCanon MDistanciaTiro;

    public GameObject Explosion; 

	private int estado=1;//estado
    
    public static bool danotc;//danotc

    /// <summary>
    /// Shown only while the turrets are shut down and hidden again on the next normal frame.
    /// </summary>
    public GameObject danog;

    public static float TimeDisabledtc;//timeDisabledtc

    public LayerMask Soloenemigos;	//layer
    // Use this for initialization
    void Start()
    {
        MDistanciaTiro = GetComponent<IA_Arma_triCanon>();

        estado = 1;

        Audio = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {

        if (PlayerPref.Dano_Robot == false)
        {
            danog.SetActive(false);
            if (Enemy != null)
            {

                // A target that leaves DistanciaTiro is dropped, so OnTriggerStay can lock onto a
                // new one.
                if (Vector3.Distance(Enemy.transform.position, transform.position) <= DistanciaTiro)
                {

                    // Each frame the turret covers a fraction RotSpeed * deltaTime of the
                    // remaining angle, for example about 0.033 with RotSpeed 2 at 60 fps, so it
                    // turns more slowly as it nears the target.
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Enemy.transform.position - transform.position), RotSpeed * Time.deltaTime);

                    // The ray from the first barrel has no length or layer limit, so only the
                    // first collider it meets decides whether the turret fires.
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

            // PuedeDispara is worked out after the firing check. A volley started this frame has
            // already reset RateOnFire, so the flag drops to false at once and the next shot waits
            // for the full cooldown.
            if (RateOnFire > 0)//deltatiempoFire
                RateOnFire -= Time.deltaTime;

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
            danog.SetActive(true);
        }
        else
        {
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
                // The target is the parent of the collider named EnemyCol. A new target is taken
                // only when none is held, so the turret keeps its first enemy until that enemy
                // leaves range or is destroyed.
                Enemy = obj.gameObject.transform.parent.gameObject;
            }

        }
    }

    void Disparar()
    {
        Instantiate(tiro, PuntoTiro.position, transform.rotation);

        Instantiate(Explosion, PuntoTiro.position, transform.rotation);

        Audio.PlayOneShot(Disparo);

        RateOnFire = TiempoDisparo;

        // A second later Disparar2 fires the second barrel, and it schedules Disparar3 a second
        // after that, so a volley lasts two seconds.
        Invoke("Disparar2",1);

    }

    void Disparar2()
    {
        Instantiate(Explosion, PuntoTiro2.position, transform.rotation);
        Instantiate(tiro, PuntoTiro2.position, transform.rotation);

        Audio.PlayOneShot(Disparo);

        Invoke("Disparar3", 1);
    }
    void Disparar3()
    {
        Instantiate(tiro, PuntoTiro3.position, transform.rotation);
        Instantiate(Explosion, PuntoTiro3.position, transform.rotation);

        Audio.PlayOneShot(Disparo);

        // Drops any further Disparar3 calls still pending on this object.
        CancelInvoke("Disparar3");
    }
}
