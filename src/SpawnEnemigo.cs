/*
 * Runs wave-based enemy spawning for a level scene and builds its end-of-level reward screen. Each
 * unpaused frame, Update handles the fast-forward state, picks a spawn point and counts down the
 * spawn timer. While the current wave still has enemies left to create, Update calls Spawn, which
 * chooses a prefab from the wave number. ApruebaOla moves to the next wave once every enemy of the
 * current one has been created. When the last wave is cleared, Update calls ChekEstrellas and then
 * NivelSuperado, which write star and unlock flags to the static PlayerPref store and fill in the
 * win panel. Public statics such as Contador, ValidarEntRobot and ValidarPanel are the state this
 * component shares with other code.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class SpawnEnemigo : MonoBehaviour
{
    /// <summary>
    /// Raised from Spawn when a robot enemy is created while PlayerPref.Panelrobot is still 0.
    /// </summary>
    public UnityEvent Panel_Advertencia;
    /// <summary>
    /// enemigon through enemigon7 are the seven prefabs chosen by a 1–7 roll in Spawn. enemigon5,
    /// enemigon6 and enemigon7 are also picked directly in the mix used for late waves.
    /// </summary>
    public GameObject enemigon;
    public GameObject enemigon2;
    public GameObject enemigon3;
    public GameObject enemigon4;
    public GameObject enemigon5;
    public GameObject enemigon6;
    public GameObject enemigon7;
    public GameObject enemigo1;
    public GameObject enemigo2;
    public GameObject enemigo3;
    public GameObject enemigo4;
    public GameObject enemigoRobot;
    public GameObject enemi_mujer;
    public GameObject enemi_gordo;


    /// <summary>
    /// Seconds left before the next spawn. Update counts it down with scaled time and reloads it
    /// from Velocidad_Spawner after each spawn.
    /// </summary>
    private float tiempo = 0;
    /// <summary>
    /// Delay between spawns in scaled seconds. Spawn overwrites it with 1.7 for waves above 27
    /// other than the final one. Because the countdown uses scaled time, a 1.7 delay at timeScale 2
    /// is about 0.85 real seconds.
    /// </summary>
    public float Velocidad_Spawner = 0;
    /// <summary>
    /// Recomputed every unpaused frame. It is true only when tiempo has run out and E is below
    /// Cenemigo.
    /// </summary>
    [HideInInspector] public bool PuedeSpawnear = false;
    /// <summary>
    /// Alternative spawn points, used only in the scenes Nivel_2 and Nivel_6. realposition holds
    /// whichever point the current frame picked, or the spawner's own transform in other scenes.
    /// </summary>
    public Transform posision1;
    public Transform posision2;
    public Transform realposition;

    public int ranposition = 0;
    /// <summary>
    /// Enemies created so far in the current wave. Spawn increments it, and ApruebaOla sets it back
    /// to 0 when it equals Cenemigo.
    /// </summary>
    public int E = 0;
    /// <summary>
    /// Number of enemies to create in the current wave. ApruebaOla grows it by CZombi on each
    /// advance, and Spawn forces it to 20 during the final wave.
    /// </summary>
    public int Cenemigo = 0;
    /// <summary>
    /// Current wave number. It selects the prefab table in Spawn, ends the level when it equals
    /// RondaTerminada, and is copied to Manager_UI.rondas every unpaused frame.
    /// </summary>
    public int ola = 0;
    public int aola = 0;
    /// <summary>
    /// Fast-forward state. AumentarVelocidad increments it; 1 keeps timeScale at 2, and 2 makes
    /// Update restore timeScale 1 and reset it to 0.
    /// </summary>
    private int Bvel = 0;
    [HideInInspector] public bool ApOla = false;
    public int CZombi = 0;
    public static int ZD = 0;
    public int ran = 0;
    public int ran2 = 0;
    public int ran3 = 0;
    public int VidaZombi1 = 0;
    /// <summary>
    /// Static counter that Update compares with Sumazombie to decide that a wave is over. This
    /// class only resets it to 0.
    /// </summary>
    public static int Contador;
    /// <summary>
    /// Upper bound on how many stars ChekEstrellas may add during one play of the scene; numestre2
    /// tracks how many have been added.
    /// </summary>
    public int numestre = 2;
    /// <summary>
    /// Index of the final wave. Start overrides the Inspector value for difficulties 0 to 3.
    /// </summary>
    public int RondaTerminada = 35;
    /// <summary>
    /// Seconds the Peligro object stays visible once the final wave is reached.
    /// </summary>
    public float TimePeligro = 5;

    public GameObject Boton_Play;
    public GameObject Boton_Acelerar;
    /// <summary>
    /// True while a wave is running. It decides which of the play and accelerate buttons is
    /// visible, and is cleared when Contador reaches Sumazombie.
    /// </summary>
    public bool Isplay = false;
    /// <summary>
    /// Expected count for the current wave, compared with Contador. ApruebaOla sets it from
    /// Cenemigo, the final wave forces it to 20, and Update clears it to 0 when a wave ends.
    /// </summary>
    public int Sumazombie = 0;
    public static int segundosumazombi = 0;

    public GameObject panel_Win;
    /// <summary>
    /// Stars already added by ChekEstrellas in this scene; it is kept below numestre.
    /// </summary>
    [HideInInspector] public int numestre2 = 0;

    /// <summary>
    /// Set when NivelSuperado shows a level-unlock image. While it is true the star image is not
    /// shown, although the star flag is still saved. Only Start clears it.
    /// </summary>
    [HideInInspector] public bool Bandera;
    public Text textnivelezDesbloqueados;
    public Image NivelDesbloqueado;
    public Sprite nivel2;
    public Sprite nivel3;
    public Sprite nivel4;
    public Sprite nivel5;
    public Sprite nivel6;
    public Sprite nivel7;
    public Sprite estrella;
    public Text textoestrella;

    /// <summary>
    /// Image of the accelerate button, tinted red while Time.timeScale is above 1 and white
    /// otherwise.
    /// </summary>
    private Image img;

    /// <summary>
    /// Pause toggle counter. Pause moves it from 0 to 1 (paused) and from 1 to 2 (resumed), and
    /// Update folds 2 back to 0. Game logic runs only while it is 0.
    /// </summary>
    public int pause;
    public GameObject P_PAUSE;
    public GameObject ui;
    public Anuncio Publicidad;
    public AudioSource soni;
    public AudioClip sonidito;
    /// <summary>
    /// One-shot guard so the Publicidad calls run once per scene, whether they are reached through
    /// player death or through NivelSuperado.
    /// </summary>
    public int Dato;

    public IA_WayPoints lugar;
    /// <summary>
    /// While true, Update leaves Time.timeScale alone whatever Bvel holds. Spawn sets it when the
    /// robot warning panel is raised.
    /// </summary>
    public static bool ValidarEntRobot = false;
    public static bool ValidarPanel = false;


   /// <summary>
   /// Shown while TimePeligro counts down after the final wave is reached, then hidden.
   /// </summary>
   public GameObject Peligro;

    // Use this for initialization
    void Start()
    {
        // Dato and Bandera are reset so the one-shot ad guard and the unlock flag start clear in
        // each scene.
        Dato = 0;
        Bandera = false;

        soni = GetComponent<AudioSource>();

        // Found by name, so an active object called UI must exist at scene start. Pause and
        // NivelSuperado hide and show it.
        ui = GameObject.Find("UI");

        img = Boton_Acelerar.GetComponent<Image>();

        // Final wave per difficulty: 1 gives 35, 2 gives 38, 3 gives 45 and 0 gives 35. Any other
        // value keeps the Inspector value.
        if (PlayerPref.Dificultad == 1)
        {
            RondaTerminada = 35;
        }
        if (PlayerPref.Dificultad == 2)
        {
            RondaTerminada = 38;
        }
        if (PlayerPref.Dificultad == 3)
        {
            RondaTerminada = 45;
        }
        else if (PlayerPref.Dificultad == 0)
        {
            RondaTerminada = 35;
        }

        // The Anuncio lookup is delayed through Invoke, so Publicidad stays unset until it runs.
        // The death branch in Update checks for null before using it.
        Invoke("BuscarEnlace", 1);

    }

    public void BuscarEnlace()
    {
        Publicidad = GameObject.Find("Publicidad").GetComponent<Anuncio>();
    }

    // Update is called once per frame
    void Update()
    {

        // Escape goes through the same Pause method as the on-screen button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Pause();
        }

        // After resuming, Pause leaves the counter at 2. Folding it to 0 here lets the game logic
        // below run again and makes the next Pause call pause once more.
        if (pause > 1)
        {
            pause = 0;
        }

        if (pause == 0)
        {

            // Integer Random.Range excludes its upper bound, so the roll is 1 or 2. A new spawn
            // point is chosen every frame, not only when an enemy is created.
            if (Application.loadedLevelName == "Nivel_2" || Application.loadedLevelName == "Nivel_6")
            {
                ranposition = UnityEngine.Random.Range(1, 3);
                switch (ranposition)
                {
                    case 1:
                        realposition = posision1;
                        break;
                    case 2:
                        realposition = posision2;
                        break;
                }
            }
            else
            {
                realposition = transform;
            }



            if (Time.timeScale > 1)
            {
                img.color = Color.red;
            }
            else
            {
                img.color = Color.white;
            }

            // The spawning and wave logic below runs only while the player is alive. After death,
            // the else branch at the end handles the Publicidad calls instead.
            if (!Vida_PLayer.muerto)
            {
                // Only the object named Spawn drives the play and accelerate buttons. Other
                // spawner instances skip this block but still spawn enemies.
                if (gameObject.name == "Spawn")
                {
                    if (Isplay)
                    {
                        // Both branches leave the accelerate button shown and the play button
                        // hidden while a wave runs.
                        if (ola < 30)
                        {
                            Boton_Acelerar.SetActive(true);
                            Boton_Play.SetActive(false);
                        }
                        else
                        {
                            Boton_Play.SetActive(false);
                            Boton_Acelerar.SetActive(true);
                        }

                        // Wave finished. Bvel is set to 2 so the speed block below restores normal
                        // time this same frame, and the wave counters and Isplay are cleared. This
                        // brings the play button back on the next frame.
                        if (Contador == Sumazombie)
                        {
                            Bvel = 2;
                            Contador = 0;
                            Isplay = false;
                            Sumazombie = 0;
                        }
                    }
                    else
                    {
                        Boton_Acelerar.SetActive(false);
                        Boton_Play.SetActive(true);

                    }
                }



                // ran is the 1–7 roll Spawn uses for waves 20 to 27, and ran3 is the 1–5 roll for
                // later waves. Both are redrawn every frame, so Spawn uses the values of the frame
                // it runs in.
                ApOla = false;
                ran = UnityEngine.Random.Range(1, 8);
                ran3 = UnityEngine.Random.Range(1, 6);
                Manager_UI.rondas = ola;

                // Reapplied every frame. After Pause resumes at timeScale 1, double speed returns
                // on the next frame while Bvel is still 1. Either static validation flag freezes
                // this logic, including the reset for Bvel 2.
                if (Bvel == 1 && ValidarEntRobot == false && ValidarPanel == false)
                {
                    Time.timeScale = 2;
                }
                if (Bvel == 2 && ValidarEntRobot == false && ValidarPanel == false)
                {
                    Bvel = 0;
                    Time.timeScale = 1;
                }

                // Counted with scaled time, so at timeScale 2 the spawn delay runs out twice as
                // fast.
                if (tiempo > 0)
                {
                    tiempo -= Time.deltaTime;
                }


                // Level cleared: the final wave is reached and its expected count is met. The
                // branch repeats on every frame this stays true. ChekEstrellas runs before
                // NivelSuperado because it reads the star flag that NivelSuperado then sets; this
                // keeps a star from being counted again on later frames.
                if (ola == RondaTerminada && Contador == Sumazombie && !Vida_PLayer.muerto)
                {
                    Boton_Play.SetActive(false);
                    Boton_Acelerar.SetActive(false);

                    ola = RondaTerminada;
                    ChekEstrellas();
                    NivelSuperado();
                }
                else
                {
                    // A spawn is due only when the timer has run out and the wave still has
                    // enemies left to create. For example, with Cenemigo 6 and E 6, spawning stops
                    // until ApruebaOla sets E back to 0.
                    if (tiempo <= 0 && E < Cenemigo)
                    {
                        tiempo = 0;
                        PuedeSpawnear = true;
                    }
                    else
                    {
                        PuedeSpawnear = false;
                    }

                    if (PuedeSpawnear == true)
                    {
                        // The timer is reloaded before Spawn runs, and Spawn may change
                        // Velocidad_Spawner. A new delay therefore takes effect from the following
                        // spawn.
                        tiempo = Velocidad_Spawner;
                        Spawn();
                        Isplay = true;
                    }

                }
            }

            else
            {
                // Player dead: DarIntentos is cleared on every such frame, while Dato lets the
                // Publicidad calls run at most once.
                PlayerPref.DarIntentos = 0;
                if (Dato == 0)
                {
                    Dato = 1;

                    if (Publicidad != null)
                    {
                        Publicidad.Ocultar();
                        Publicidad.PuedeMostrarInterstitial();
                    }

                }
            }

        }

        // Runs outside the pause and death checks. While paused, timeScale 0 makes deltaTime 0, so
        // the countdown holds. For example, a TimePeligro of 5 keeps Peligro visible for five
        // scaled seconds after the final wave starts, then hides it and clamps the timer at 0.
        if (ola == RondaTerminada)
        {
            if (TimePeligro > 0)
            {
                TimePeligro -= Time.deltaTime;
                Peligro.SetActive(true);
            }
            else
            {
                Peligro.SetActive(false);
            }

            if (TimePeligro <= 0)
            {
                TimePeligro = 0;
            }
        }

    }

    /// <summary>
    /// Creates one enemy at realposition with the spawner's own rotation and counts it in E. The
    /// prefab table depends on ola: below 10, one of the seven enemigon prefabs; 10 to 19, a coin
    /// flip between that set and enemi_mujer; 20 to 27, ran picks from mixed types. The final wave
    /// always gets the robot, and any other wave gets ran3's 1–5 pick.
    /// </summary>
    private void Spawn()
    {

        // E is counted first. Update compares it with Cenemigo to stop creating enemies for this
        // wave.
        E++;

        if (ola >= 20 && ola <= 27)
        {
            int Aleatorio = UnityEngine.Random.Range(1, 8);
            // ran is drawn in Update. Its case 1 rolls again among the seven enemigon prefabs, so
            // each of those has a 1 in 49 chance here, while each other case has 1 in 7.
            switch (ran)
            {
                case 1:

                    if (Aleatorio == 1) { Instantiate(enemigon, realposition.position, transform.rotation); }
                    if (Aleatorio == 2) { Instantiate(enemigon2, realposition.position, transform.rotation); }
                    if (Aleatorio == 3) { Instantiate(enemigon3, realposition.position, transform.rotation); }
                    if (Aleatorio == 4) { Instantiate(enemigon4, realposition.position, transform.rotation); }
                    if (Aleatorio == 5) { Instantiate(enemigon5, realposition.position, transform.rotation); }
                    if (Aleatorio == 6) { Instantiate(enemigon6, realposition.position, transform.rotation); }
                    if (Aleatorio == 7) { Instantiate(enemigon7, realposition.position, transform.rotation); }
                    break;

                case 2:
                    Instantiate(enemigo1, realposition.position, transform.rotation);
                    break;

                case 3:
                    Instantiate(enemigo2, realposition.position, transform.rotation);
                    break;

                case 4:
                    Instantiate(enemigo3, realposition.position, transform.rotation);
                    break;

                case 5:
                    Instantiate(enemi_mujer, realposition.position, transform.rotation);
                    break;

                case 6:
                    Instantiate(enemi_gordo, realposition.position, transform.rotation);
                    break;

                case 7:
                    Instantiate(enemigo4, realposition.position, transform.rotation);
                    break;

            }


        }

        else if (ola >= 10 && ola < 20)
        {
            // ran2 is 1 or 2. enemi_mujer therefore appears half the time, and each enemigon
            // variant 1 time in 14.
            ran2 = UnityEngine.Random.Range(1, 3);
            int Aleatorio = UnityEngine.Random.Range(1, 8);
            switch (ran2)
            {
                case 1:
                    if (Aleatorio == 1) { Instantiate(enemigon, realposition.position, transform.rotation); }
                    if (Aleatorio == 2) { Instantiate(enemigon2, realposition.position, transform.rotation); }
                    if (Aleatorio == 3) { Instantiate(enemigon3, realposition.position, transform.rotation); }
                    if (Aleatorio == 4) { Instantiate(enemigon4, realposition.position, transform.rotation); }
                    if (Aleatorio == 5) { Instantiate(enemigon5, realposition.position, transform.rotation); }
                    if (Aleatorio == 6) { Instantiate(enemigon6, realposition.position, transform.rotation); }
                    if (Aleatorio == 7) { Instantiate(enemigon7, realposition.position, transform.rotation); }
                    break;
                case 2:
                    Instantiate(enemi_mujer, realposition.position, transform.rotation);
                    break;
            }

        }

        else if (ola < 10)
        {
            // Early waves: each of the seven enemigon prefabs is equally likely, 1 in 7.
            int Aleatorio = UnityEngine.Random.Range(1, 8);
            if (Aleatorio == 1) { Instantiate(enemigon, realposition.position, transform.rotation); }
            if (Aleatorio == 2) { Instantiate(enemigon2, realposition.position, transform.rotation); }
            if (Aleatorio == 3) { Instantiate(enemigon3, realposition.position, transform.rotation); }
            if (Aleatorio == 4) { Instantiate(enemigon4, realposition.position, transform.rotation); }
            if (Aleatorio == 5) { Instantiate(enemigon5, realposition.position, transform.rotation); }
            if (Aleatorio == 6) { Instantiate(enemigon6, realposition.position, transform.rotation); }
            if (Aleatorio == 7) { Instantiate(enemigon7, realposition.position, transform.rotation); }

        }

       else if (ola == RondaTerminada)
        {
            Cenemigo = 20;
            Sumazombie = 20;
            Instantiate(enemigoRobot, realposition.position, transform.rotation);
            // The warning panel is raised only while PlayerPref.Panelrobot is 0, and this call
            // sets it to 1. ValidarEntRobot then stops Update from changing timeScale.
            if(PlayerPref.Panelrobot == 0)
            {
                Panel_Advertencia.Invoke();
                PlayerPref.Panelrobot = 1;
                ValidarEntRobot = true;
            }
        }

        else
        {
            // Waves above 27, other than the final one, use a fixed 1.7-second delay. The robot
            // can also appear here, with the same one-time warning.
            Velocidad_Spawner = 1.7F;
            switch (ran3)
            {
                case 1:
                    Instantiate(enemi_gordo, realposition.position, transform.rotation);
                    break;

                case 2:
                    Instantiate(enemigoRobot, realposition.position, transform.rotation);
                    if (PlayerPref.Panelrobot == 0)
                    {
                        Panel_Advertencia.Invoke();
                        PlayerPref.Panelrobot = 1;
                        ValidarEntRobot = true;
                    }
                    break;

                case 3:
                    Instantiate(enemigon5, realposition.position, transform.rotation);
                    break;

                case 4:
                    Instantiate(enemigon6, realposition.position, transform.rotation);
                    break;

                case 5:
                    Instantiate(enemigon7, realposition.position, transform.rotation);
                    break;

            }


        }

    }

    /// <summary>
    /// Each call advances the speed state read by Update. From 0, a call turns on double speed; a
    /// second call sets 2, which Update turns back into normal speed and 0.
    /// </summary>
    public void AumentarVelocidad()
    {
        Bvel++;
    }

    /// <summary>
    /// Advances to the next wave only when every enemy of the current one has been created, meaning
    /// E equals Cenemigo; otherwise it only clears Contador. Example: Cenemigo 8 and CZombi 3 at
    /// wave 4 give wave 5 with 11 enemies and Sumazombie 11. Update then starts spawning again
    /// because E is back to 0.
    /// </summary>
    public void ApruebaOla()
    {
        Contador = 0;

        if (E == Cenemigo)
        {
            Manager_Tutorial.Dioplay = true;
            E = 0;
            Cenemigo += CZombi;
            ola++;
            Sumazombie = Cenemigo;
        }
    }

    /// <summary>
    /// Fills in the win screen and saves progress flags for the current scene. It calls
    /// PlayerPref.AplicaDatos first and shows panel_Win. For Nivel_1 to Nivel_6 it either records
    /// the first win or shows an unlock sprite when the star total hits a threshold, then saves the
    /// star for the current difficulty. Nivel_7 has no unlock step and records Win_N7 only at 21
    /// stars.
    /// </summary>
    private void NivelSuperado()
    {
        PlayerPref.AplicaDatos();

        // Dato makes these Publicidad calls and the DarIntentos reset happen once, even though
        // Update calls this method on every frame the level stays cleared.
        if (Dato == 0)
        {
                Publicidad.PuedeMostrarInterstitial();
                Publicidad.Ocultar();
                PlayerPref.DarIntentos = 0;
                Dato = 1;

        }



        panel_Win.SetActive(true);
        ui.SetActive(false);
        // GameObject.Find returns only active objects, so these lookups come after panel_Win is
        // activated, and both named objects must be active by then.
        NivelDesbloqueado = GameObject.Find("Nivel_Desbloqueado").GetComponent<Image>();
        textnivelezDesbloqueados = GameObject.Find("Niveles_Desbloqueados").GetComponent<Text>();

        // Scenes Nivel_1 to Nivel_6 follow one pattern with their own flags. Nivel_k uses Win_Nk
        // and star flags estrella(3k−2), estrella(3k−1) and estrella(3k) for difficulties 1, 2 and
        // 3; for example, Nivel_3 on difficulty 2 uses estrella8.
        if (Application.loadedLevelName == "Nivel_1")
        {

            // When Win_N1 is 0, only that flag is set. Since panel_Win was just activated, any
            // later call takes the else-if branch, including the one Update makes on the next
            // frame.
            if (panel_Win.activeInHierarchy == true && PlayerPref.Win_N1 == 0)
            {
                PlayerPref.Win_N1 = 1;
            }

            else if (panel_Win.activeInHierarchy == true)
            {
                // The unlock sprite depends on the running star total: 1 shows nivel2, 2 nivel3, 4
                // nivel4, 8 nivel5, 10 nivel6 and 14 nivel7. Any other total shows nothing and
                // leaves Bandera as it was.
                if (PlayerPref.Estrellas == 1)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel2;
                }
                if (PlayerPref.Estrellas == 2)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel3;
                }
                if (PlayerPref.Estrellas == 4)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel4;
                }
                if (PlayerPref.Estrellas == 8)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel5;
                }
                if (PlayerPref.Estrellas == 10)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel6;
                }
                if (PlayerPref.Estrellas == 14)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel7;
                }

            }
            // With no unlock image shown, the newly saved star is shown with the estrella sprite
            // and textoestrella. The else branch saves the same flag silently so the unlock image
            // is not replaced.
            if (Bandera == false)
            {
                if (PlayerPref.estrella1 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella1 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella2 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella2 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella3 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella3 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }
            }
            else
            {
                if (PlayerPref.estrella1 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella1 = 1;
                }

                if (PlayerPref.estrella2 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella2 = 1;
                }

                if (PlayerPref.estrella3 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella3 = 1;
                }
            }

        }

        // Same pattern as Nivel_1, with Win_N2 and star flags estrella4 to estrella6.
        if (Application.loadedLevelName == "Nivel_2")
        {
            if (panel_Win.activeInHierarchy == true && PlayerPref.Win_N2 == 0)
            {
                PlayerPref.Win_N2 = 1;
            }

            else if (panel_Win.activeInHierarchy == true)
            {
                if (PlayerPref.Estrellas == 1)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel2;
                }
                if (PlayerPref.Estrellas == 2)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel3;
                }
                if (PlayerPref.Estrellas == 4)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel4;
                }
                if (PlayerPref.Estrellas == 8)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel5;
                }
                if (PlayerPref.Estrellas == 10)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel6;
                }
                if (PlayerPref.Estrellas == 14)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel7;
                }
            }

            // Example: estrella5 at 0 on difficulty 2 with no unlock shown saves estrella5 and
            // shows the star image.
            if (Bandera == false)
            {
                if (PlayerPref.estrella4 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella4 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella5 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella5 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella6 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella6 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }
            }
            else
            {
                if (PlayerPref.estrella4 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella4 = 1;
                }

                if (PlayerPref.estrella5 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella5 = 1;
                }

                if (PlayerPref.estrella6 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella6 = 1;
                }
            }
        }

        // Same pattern, with Win_N3 and star flags estrella7 to estrella9.
        if (Application.loadedLevelName == "Nivel_3")
        {
            if (panel_Win.activeInHierarchy == true && PlayerPref.Win_N3 == 0)
            {
                PlayerPref.Win_N3 = 1;
            }

            else if (panel_Win.activeInHierarchy == true)
            {
                if (PlayerPref.Estrellas == 1)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel2;
                }
                if (PlayerPref.Estrellas == 2)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel3;
                }
                if (PlayerPref.Estrellas == 4)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel4;
                }
                if (PlayerPref.Estrellas == 8)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel5;
                }
                if (PlayerPref.Estrellas == 10)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel6;
                }
                if (PlayerPref.Estrellas == 14)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel7;
                }
            }
            if (Bandera == false)
            {
                if (PlayerPref.estrella7 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella7 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella8 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella8 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella9 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella9 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }
            }
            else
            {
                if (PlayerPref.estrella7 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella7 = 1;
                }

                if (PlayerPref.estrella8 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella8 = 1;
                }

                if (PlayerPref.estrella9 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella9 = 1;
                }

            }
        }

        // Same pattern, with Win_N4 and star flags estrella10 to estrella12.
        if (Application.loadedLevelName == "Nivel_4")
        {
            if (panel_Win.activeInHierarchy == true && PlayerPref.Win_N4 == 0)
            {
                PlayerPref.Win_N4 = 1;
            }

            else if (panel_Win.activeInHierarchy == true)
            {
                if (PlayerPref.Estrellas == 1)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel2;
                }
                if (PlayerPref.Estrellas == 2)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel3;
                }
                if (PlayerPref.Estrellas == 4)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel4;
                }
                if (PlayerPref.Estrellas == 8)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel5;
                }
                if (PlayerPref.Estrellas == 10)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel6;
                }
                if (PlayerPref.Estrellas == 14)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel7;
                }
            }
            if (Bandera == false)
            {
                if (PlayerPref.estrella10 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella10 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella11 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella11 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella12 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella12 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }
            }
            else
            {
                if (PlayerPref.estrella10 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella10 = 1;
                }

                if (PlayerPref.estrella11 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella11 = 1;
                }

                if (PlayerPref.estrella12 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella12 = 1;
                }

            }
        }

        // Same pattern, with Win_N5 and star flags estrella13 to estrella15.
        if (Application.loadedLevelName == "Nivel_5")
        {
            if (panel_Win.activeInHierarchy == true && PlayerPref.Win_N5 == 0)
            {
                PlayerPref.Win_N5 = 1;
            }

            else if (panel_Win.activeInHierarchy == true)
            {
                if (PlayerPref.Estrellas == 1)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel2;
                }
                if (PlayerPref.Estrellas == 2)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel3;
                }
                if (PlayerPref.Estrellas == 4)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel4;
                }
                if (PlayerPref.Estrellas == 8)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel5;
                }
                if (PlayerPref.Estrellas == 10)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel6;
                }
                if (PlayerPref.Estrellas == 14)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel7;
                }
            }
            if (Bandera == false)
            {
                if (PlayerPref.estrella13 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella13 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella14 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella14 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella15 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella15 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }
            }
            else
            {
                if (PlayerPref.estrella13 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella13 = 1;
                }

                if (PlayerPref.estrella14 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella14 = 1;
                }

                if (PlayerPref.estrella15 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella15 = 1;
                }

            }
        }

        // Same pattern, with Win_N6 and star flags estrella16 to estrella18.
        if (Application.loadedLevelName == "Nivel_6")
        {
            if (panel_Win.activeInHierarchy == true && PlayerPref.Win_N6 == 0)
            {
                PlayerPref.Win_N6 = 1;
            }

            else if (panel_Win.activeInHierarchy == true)
            {
                if (PlayerPref.Estrellas == 1)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel2;
                }
                if (PlayerPref.Estrellas == 2)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel3;
                }
                if (PlayerPref.Estrellas == 4)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel4;
                }
                if (PlayerPref.Estrellas == 8)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel5;
                }
                if (PlayerPref.Estrellas == 10)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel6;
                }
                if (PlayerPref.Estrellas == 14)
                {
                    Bandera = true;
                    textnivelezDesbloqueados.enabled = true;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = nivel7;
                }
            }
            if (Bandera == false)
            {
                if (PlayerPref.estrella16 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella16 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella17 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella17 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }

                if (PlayerPref.estrella18 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella18 = 1;
                    NivelDesbloqueado.enabled = true;
                    NivelDesbloqueado.sprite = estrella;
                    textoestrella.enabled = true;
                }
            }
            else
            {
                if (PlayerPref.estrella16 == 0 && PlayerPref.Dificultad == 1)
                {
                    PlayerPref.estrella16 = 1;
                }

                if (PlayerPref.estrella17 == 0 && PlayerPref.Dificultad == 2)
                {
                    PlayerPref.estrella17 = 1;
                }

                if (PlayerPref.estrella18 == 0 && PlayerPref.Dificultad == 3)
                {
                    PlayerPref.estrella18 = 1;
                }

            }
        }

        // The last scene saves and shows its star directly, with no Win flag check and no unlock
        // thresholds.
        if (Application.loadedLevelName == "Nivel_7")
        {

            if (PlayerPref.estrella19 == 0 && PlayerPref.Dificultad == 1)
            {
                PlayerPref.estrella19 = 1;
                NivelDesbloqueado.enabled = true;
                NivelDesbloqueado.sprite = estrella;
                textoestrella.enabled = true;

            }

            if (PlayerPref.estrella20 == 0 && PlayerPref.Dificultad == 2)
            {
                PlayerPref.estrella20 = 1;
                NivelDesbloqueado.enabled = true;
                NivelDesbloqueado.sprite = estrella;
                textoestrella.enabled = true;
            }

            if (PlayerPref.estrella21 == 0 && PlayerPref.Dificultad == 3)
            {
                PlayerPref.estrella21 = 1;
                NivelDesbloqueado.enabled = true;
                NivelDesbloqueado.sprite = estrella;
                textoestrella.enabled = true;
            }

            // Once the total reaches 21, Win_N7 is set and the unlock image and text are hidden.
            // This also hides a star image set just above in the same call.
            if (PlayerPref.Estrellas >= 21)
            {
                PlayerPref.Win_N7 = 1;
                textnivelezDesbloqueados.enabled = false;
                NivelDesbloqueado.enabled = false;
            }
        }
    }

    /// <summary>
    /// Adds one to PlayerPref.Estrellas when the star for this scene and difficulty is still 0 and
    /// fewer than numestre stars have been added here. Only one difficulty can match, so a call
    /// adds at most one, and difficulty 0 adds none. Trace: Nivel_1, difficulty 1, estrella1 0 and
    /// Estrellas 3 give Estrellas 4 and numestre2 1; NivelSuperado then sets estrella1 to 1, so the
    /// next frame's call adds nothing.
    /// </summary>
    private void ChekEstrellas()
    {
        if (Application.loadedLevelName == "Nivel_1")
        {
            if (PlayerPref.Dificultad == 1 && PlayerPref.estrella1 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 2 && PlayerPref.estrella2 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 3 && PlayerPref.estrella3 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }

            
        }

        // Nivel_2 to Nivel_7 check estrella4 through estrella21 in groups of three, one flag per
        // difficulty, in the same way.
        if (Application.loadedLevelName == "Nivel_2")
        {
            if (PlayerPref.Dificultad == 1 && PlayerPref.estrella4 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 2 && PlayerPref.estrella5 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 3 && PlayerPref.estrella6 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
        }

        if (Application.loadedLevelName == "Nivel_3")
        {
            if (PlayerPref.Dificultad == 1 && PlayerPref.estrella7 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 2 && PlayerPref.estrella8 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 3 && PlayerPref.estrella9 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
        }

        if (Application.loadedLevelName == "Nivel_4")
        {
            if (PlayerPref.Dificultad == 1 && PlayerPref.estrella10 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 2 && PlayerPref.estrella11 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 3 && PlayerPref.estrella12 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
        }

        if (Application.loadedLevelName == "Nivel_5")
        {
            if (PlayerPref.Dificultad == 1 && PlayerPref.estrella13 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 2 && PlayerPref.estrella14 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 3 && PlayerPref.estrella15 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
        }

        if (Application.loadedLevelName == "Nivel_6")
        {
            if (PlayerPref.Dificultad == 1 && PlayerPref.estrella16 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 2 && PlayerPref.estrella17 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 3 && PlayerPref.estrella18 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
        }

        if (Application.loadedLevelName == "Nivel_7")
        {
            if (PlayerPref.Dificultad == 1 && PlayerPref.estrella19 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 2 && PlayerPref.estrella20 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
            if (PlayerPref.Dificultad == 3 && PlayerPref.estrella21 == 0 && numestre2 < numestre)
            {
                numestre2++;
                PlayerPref.Estrellas += 1;
            }
        }

    }


    /// <summary>
    /// Toggles pause and plays sonidito on every call. With pause at 0 it stops time, hides ui and
    /// shows P_PAUSE. The next call sets timeScale to 1, restores the panels and leaves pause at 2
    /// for Update to fold back to 0. Double speed is not kept here; Update brings it back on the
    /// next frame if Bvel is 1 and no validation flag is set.
    /// </summary>
    public void Pause()
    {
        soni.PlayOneShot(sonidito);
        pause++;
        if (pause == 1)
        {
            Time.timeScale = 0;
            ui.SetActive(false);
            P_PAUSE.SetActive(true);
        }
        else
        {
            Time.timeScale = 1;
            ui.SetActive(true);
            P_PAUSE.SetActive(false);
        }
    }
}
