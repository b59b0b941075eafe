/*
 * Runs a turret rotor that spins while an enemy stays in range and overheats with continuous use.
 * OnTriggerStay picks up the enemy and starts the spin sound. Update sets the speed from that
 * enemy, raises or lowers Temperatura, and locks the rotor once it reaches 100 until it cools to
 * 0. The value is shown on a slider whose fill shifts from green to yellow to red. While
 * PlayerPref.Dano_Robot is set, all of this pauses and the damage markers show instead.
 */
using UnityEngine;
using UnityEngine.UI;
public class Rotor : MonoBehaviour
{
	private float Velocidad_Rotacion;
    public float Rotacion;
    public GameObject Rotor_Torreta;
    public IA_Enemigo enem;
    public float Temperatura;
    public float time;
    public bool Calentado;
    public Slider hot;
    public Image imagen;
    public GameObject Humo;
    private float fade = 8.0f;
    public float Distancia;
    public AudioSource ruido;
    public AudioSource terminacion;
    public AudioSource quemado;
    public AudioClip sonidoterminacion;
    public static bool danor;
    public static float TimeDisabledr;
    public GameObject Danog;

    public float timer;
    public float tiempo;

  
    void Start () {
        timer = tiempo;
    }
    // Update is called once per frame
    void Update()
    {
        if (!PlayerPref.Dano_Robot)
        {

            Danog.SetActive(false);
            Rotor_Torreta.transform.Rotate(0, 0, -Velocidad_Rotacion);
            hot.value = Temperatura;

            if (Temperatura > 50)
            {

                imagen.color = Color.Lerp(imagen.color, Color.yellow, fade * Time.deltaTime);

                // Above 80, both lerps run in the same frame, so the red step is applied on top of
                // the yellow one.
                if (Temperatura > 80)
                {
                    imagen.color = Color.Lerp(imagen.color, Color.red, fade * Time.deltaTime);
                }

            }
            else
            {
                imagen.color = Color.Lerp(imagen.color, Color.green, fade * Time.deltaTime);
            }

            // Heat rises only when the speed was set directly to Rotacion; a spin-down below it
            // cools the rotor instead. From 0, full speed reaches 100 in about 100 / 3.5 ≈ 28.6 s,
            // and cooling from 100 to 0 takes 25 s.
            if (Velocidad_Rotacion == Rotacion)
            {
                if (Temperatura < 100)
                {
                    Temperatura += 3.5f * Time.deltaTime;
                }
            }
            else
            {
                if (Temperatura > 0)
                    Temperatura -= 4f * Time.deltaTime;
                else
                {
                    quemado.Stop();
                    Calentado = false;

                }

            }
            // The overheat holds until Temperatura falls to 0 or below, because only the cooling
            // branch clears Calentado.
            if (Temperatura >= 100)
            {
                Calentado = true;
                Velocidad_Rotacion = 0;
            }

            if (!Calentado)
            {
                Humo.SetActive(false);
                if (enem != null)
                {
                    quemado.Stop();

                    if (Vector3.Distance(enem.transform.position, transform.position) <= Distancia)
                    {
                        Velocidad_Rotacion = Rotacion;

                    }
                    else
                    {
                        // Dropping an out-of-range enemy lets the rotor spin down at 2 per second
                        // in later frames.
                        enem = null;


                    }

                }
                else if (Velocidad_Rotacion > 0)
                {
                    ruido.Stop();
                    Velocidad_Rotacion -= 2 * Time.deltaTime;

                }
            }
            else
            {
                ruido.Stop();
                terminacion.Stop();
                if (!quemado.isPlaying) quemado.Play();
                Humo.SetActive(true);

            }



            // timer is exactly 0 only on the frame after OnTriggerStay saw the enemy die, because
            // it then grows by frame time up to 2. The finish sound therefore plays once per kill.
            if (timer == 0)
            {
                ruido.Stop();
                terminacion.PlayOneShot(sonidoterminacion);
            }
            if (timer < 2)
                timer += Time.deltaTime;
        }
        else
        {

            Humo.SetActive(true);
            // The damage marker shows while PlayerPref.TimeDisabled counts down. PlayerPref.Update
            // also clears Dano_Robot by itself once the timer reaches 0.
            if (PlayerPref.TimeDisabled > 0)
            {

                Danog.SetActive(true);
            }
            else
            {
                PlayerPref.Dano_Robot = false;
                PlayerPref.TimeDisabledtc = 0;

            }
        }

    }
    void OnTriggerStay(Collider Col)
    {

        // The collider must be named EnemyCol and have an IA_Enemigo on itself or on a parent.
        if (Col.gameObject.name == "EnemyCol")
        {
            enem = Col.GetComponentInParent<IA_Enemigo>();
            if (enem.Vida <= 0)
            {
                timer = 0;
                enem = null;
            }
            if (!ruido.isPlaying) ruido.Play();
            quemado.Stop();
        }

    }
}
