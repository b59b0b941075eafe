/*
 * Drives the robot enemy. Random footsteps build up a count, and then the robot stops walking to
 * charge and release an energy blast that shuts down every turret. Paso and Pasot play step sounds
 * and add to contadorPasos. Disparar switches the Animator to Disparar and disables IA_WayPoints.
 * ExplosionEnergia sets PlayerPref.TimeDisabled by difficulty, and half a second later
 * DetenerArmas raises PlayerPref.Dano_Robot, which the turret scripts read. Danor and RegresarAnim
 * send the robot back to walking, and standing in a DisabledPower trigger stops steps from
 * counting.
 */
using UnityEngine;

public class IA_ROBOT : MonoBehaviour
{

    public Animator Animaciones;
    public IA_WayPoints Ways;
    public int ranint;
    public int contadorPasos;
    public GameObject Energia;
    public AudioClip CargaEnergia;
    public AudioClip ExplosionPlasma;
    public AudioClip Paso1;
    public AudioClip Paso2;
    public AudioSource Sonidos;
    public SeleccionTorre Anim_Cam;
    public bool SinPoder;

    // Use this for initialization
        void Start()
    {
        Anim_Cam = GameObject.Find("CamaraPlayer (1)").GetComponent<SeleccionTorre>();
        Animaciones = GetComponent<Animator>();
        Ways = GetComponent<IA_WayPoints>();

    }

    public void Paso()
    {
        Sonidos.PlayOneShot(Paso2);
        // With int arguments the maximum is excluded, so this gives 1 or 2. A step counts only on
        // a 2, so about eight steps pass on average before four are counted.
        ranint = Random.Range(1, 3);

        if(SinPoder == false)
        {
            if (ranint == 2)
            {
                if (PlayerPref.Dano_Robot == false)
                {
                    contadorPasos += 1;
                    Disparar();
                }
            }
        }
        
    }
    public void Pasot()
    {
        Sonidos.PlayOneShot(Paso1);
        ranint = Random.Range(1, 3);

        if (SinPoder == false)
        {
            if (ranint == 2)
            {
                if (PlayerPref.Dano_Robot == false)
                {
                    contadorPasos += 1;
                    Disparar();
                }
            }
        }
    }

    public void Danor()
    {
        Animaciones.SetBool("Interrumpido", true);
        Animaciones.SetBool("Disparar",false);
        Ways.enabled=true;
        Energia.SetActive(false);

    }

    public void RegresarAnim()
    {
        // Unlike Danor, this also sends MoverCam to the SeleccionTorre found at Start.
        Anim_Cam.SendMessage("MoverCam");
        Animaciones.SetBool("Interrumpido", true);
        Animaciones.SetBool("Disparar", false);
        Ways.enabled = true;
        Energia.SetActive(false);
    }

    void Disparar()
    {
        // A blast starts only after four counted steps, and resetting the counter here starts the
        // next build-up from zero.
        if(contadorPasos >= 4)
        {
            Animaciones.SetBool("Disparar", true);
            Animaciones.SetBool("Interrumpido", false);
            Ways.enabled = false;
            contadorPasos = 0;
        }
    }

    public void CargarEnergia()
    {
        Energia.SetActive(true);
    }

    public void SonidoEnergia()
    {
        Sonidos.PlayOneShot(CargaEnergia);
    }

    public void ExplosionEnergia()
    {
        if (PlayerPref.Dano_Robot == false)
        {
            // Difficulties 1, 2 and 3 give 17, 20 and 23 for TimeDisabled. Any other value leaves
            // the turrets running.
            switch (PlayerPref.Dificultad)
            {
                case (1):
                    PlayerPref.TimeDisabled = 17;
                    Sonidos.PlayOneShot(ExplosionPlasma);
                    Invoke("DetenerArmas",0.5f);
                    break;
                case (2):
                    PlayerPref.TimeDisabled = 20;
                    Sonidos.PlayOneShot(ExplosionPlasma);
                    Invoke("DetenerArmas", 0.5f);
                    break;
                case (3):
                    PlayerPref.TimeDisabled = 23;
                    Sonidos.PlayOneShot(ExplosionPlasma);
                    Invoke("DetenerArmas", 0.5f);
                    break;
                default:
                    break;
            }
        }
        
    }

    public void DetenerArmas()
    {
        // Every turret reads this flag, and it stays true until a turret's Update sees
        // TimeDisabled no longer above zero.
        PlayerPref.Dano_Robot = true;
    }

    void OnTriggerEnter(Collider obj)
    {
        if(obj.tag == "DisabledPower")
        {
            SinPoder = true;
        }
    }

    void OnTriggerExit(Collider obj)
    {
        if (obj.tag == "DisabledPower")
        {
            SinPoder = false;
        }
    }

}
