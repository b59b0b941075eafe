/*
 * Holds the player's progress and settings in static fields, so any script can read or change them
 * without a reference, and backs them with Unity's PlayerPrefs store under fixed string keys. The
 * component sits on an object kept alive across scene loads. Start loads every persisted field
 * once. Update runs the robot-damage countdown and the experience level-up. OnApplicationQuit and
 * AplicaDatos write the same set of keys back, and other scripts call AplicaDatos around scene
 * changes so the store is updated before quit.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerPref : MonoBehaviour
{
    public static int score;
    public static int rango;
    /// <summary>
    /// Experience toward the next rank. Update resets it to 0 when it reaches Maxvalue, so any
    /// excess is discarded.
    /// </summary>
    public static float Experiencia;
    /// <summary>
    /// Experience needed for the next rank. It reads as 0 when never saved, Update replaces that 0
    /// with 100, and it grows by 50 per rank.
    /// </summary>
    public static float Maxvalue;
    /// <summary>
    /// While this is 0, Precarga.Start sets intentos to 5 each time a scene with a Precarga starts.
    /// </summary>
    public static int PrimeraEntrada;
    public static int Sonido;
    /// <summary>
    /// Saved under the key "efectos", which is a different key from the float "Vefectos" used by
    /// the efectos field; the two must not be swapped.
    /// </summary>
    public static int Efex;
    /// <summary>
    /// Music and effects volumes, saved as floats under Vmusica and Vefectos. Start falls back to
    /// -9 and -8 when those keys are absent.
    /// </summary>
    public static float musica;
    public static float efectos;
    public static int Win_N1;
    public static int Win_N2;
    public static int Win_N3;
    public static int Win_N4;
    public static int Win_N5;
    public static int Win_N6;
    public static int Win_N7;
    public static int Estrellas;
    /// <summary>
    /// Not persisted. Reintentos.Regreso sets it back to 0 when returning to the menu.
    /// </summary>
    public static int Dificultad;
    public static int DarIntentos;
    /// <summary>
    /// Per-slot star values stored under the keys Star1 to Star21, while Estrellas uses the bare
    /// key Star.
    /// </summary>
    public static int estrella1;
    public static int estrella2;
    public static int estrella3;
    public static int estrella4;
    public static int estrella5;
    public static int estrella6;
    public static int estrella7;
    public static int estrella8;
    public static int estrella9;
    public static int estrella10;
    public static int estrella11;
    public static int estrella12;
    public static int estrella13;
    public static int estrella14;
    public static int estrella15;
    public static int estrella16;
    public static int estrella17;
    public static int estrella18;
    public static int estrella19;
    public static int estrella20;
    public static int estrella21;
    public static int Tutorial;
    /// <summary>
    /// Runtime-only and never saved. While it is true, Rotor skips its normal work, and Update
    /// clears it once TimeDisabled has counted down to zero or below.
    /// </summary>
    public static bool Dano_Robot;
    /// <summary>
    /// Seconds left in the robot-damage state, counted down by Update. Any value another script
    /// sets lasts only until it drops to 0.
    /// </summary>
    public static float TimeDisabled;
    /// <summary>
    /// Runtime-only timers that are not saved. Rotor resets TimeDisabledtc to 0 when the damage
    /// state ends.
    /// </summary>
    public static float TimeDisabledtc;
    public static float TimeDisabledTr;
    public static float TimeDisableddr;
    /// <summary>
    /// Language tag loaded from DateLang. Precarga shows Spanish loading text only when it equals
    /// Espanol, and English for any other value, including an empty one.
    /// </summary>
    public static string Idioma;
    /// <summary>
    /// While 0, Precarga sends the Inicio scene to the Idioma scene instead of Menu_Principal.
    /// </summary>
    public static int Seleccionidioma;
    public static int Panelrobot;
    /// <summary>
    /// Remaining play attempts. The initializer 5 lasts only until Start replaces it with the saved
    /// Intentos value, which reads as 0 when the key is missing. Precarga.NivelS and
    /// Reintentos.Reintenta each spend one, RegeneraIntentos adds them back over time, and
    /// Reintentos.RecojioIntentos refills to 5.
    /// </summary>
    public static int intentos = 5;
    public static int rango3;
    public static int rango5;
    public static int rango6;
    public static int rango10;
    public static int Vibracion;

    // Use this for initialization
    void Start()
    {

   // Start runs after every Awake in the scene, so code that reads these statics during Awake in
   // the first scene sees default values rather than stored ones.
   rango3 = PlayerPrefs.GetInt("rango3");
        rango5 = PlayerPrefs.GetInt("rango5");
        rango6 = PlayerPrefs.GetInt("rango6");
        rango10 = PlayerPrefs.GetInt("rango10");
        Vibracion = PlayerPrefs.GetInt("vibra");
     
        Application.targetFrameRate = 60;
        // Quality level 0 is the first entry in the project's quality list.
        QualitySettings.SetQualityLevel(0);
        // The second argument is the value returned when the key has never been written.
        musica = PlayerPrefs.GetFloat("Vmusica", -9);
        efectos = PlayerPrefs.GetFloat("Vefectos", -8);
        score = PlayerPrefs.GetInt("Scores");
        rango = PlayerPrefs.GetInt("Rango");
        Experiencia = PlayerPrefs.GetFloat("experiencia");
        // GetInt and GetFloat return 0 for a missing key, and GetString returns an empty string.
        // On a fresh install every field loaded here without an explicit default starts at 0, and
        // Idioma starts empty.
        intentos = PlayerPrefs.GetInt("Intentos");
        Maxvalue = PlayerPrefs.GetFloat("Maxva");
        PrimeraEntrada = PlayerPrefs.GetInt("PE");
        Seleccionidioma = PlayerPrefs.GetInt("idi");
        Tutorial = PlayerPrefs.GetInt("Tutorial");
        Sonido = PlayerPrefs.GetInt("Sonido");
        Efex = PlayerPrefs.GetInt("efectos");
        Win_N1 = PlayerPrefs.GetInt("Win1");
        Win_N2 = PlayerPrefs.GetInt("Win2");
        Win_N3 = PlayerPrefs.GetInt("Win3");
        Win_N4 = PlayerPrefs.GetInt("Win4");
        Panelrobot = PlayerPrefs.GetInt("probot");
        Win_N5 = PlayerPrefs.GetInt("Win5");
        Win_N6 = PlayerPrefs.GetInt("Win6");
        Win_N7 = PlayerPrefs.GetInt("Win7");
        Estrellas = PlayerPrefs.GetInt("Star");
        estrella1 = PlayerPrefs.GetInt("Star1");
        estrella2 = PlayerPrefs.GetInt("Star2");
        estrella3 = PlayerPrefs.GetInt("Star3");
        estrella4 = PlayerPrefs.GetInt("Star4");
        estrella5 = PlayerPrefs.GetInt("Star5");
        estrella6 = PlayerPrefs.GetInt("Star6");
        estrella7 = PlayerPrefs.GetInt("Star7");
        estrella8 = PlayerPrefs.GetInt("Star8");
        estrella9 = PlayerPrefs.GetInt("Star9");
        estrella10 = PlayerPrefs.GetInt("Star10");
        estrella11 = PlayerPrefs.GetInt("Star11");
        estrella12 = PlayerPrefs.GetInt("Star12");
        estrella13 = PlayerPrefs.GetInt("Star13");
        estrella14 = PlayerPrefs.GetInt("Star14");
        estrella15 = PlayerPrefs.GetInt("Star15");
        estrella16 = PlayerPrefs.GetInt("Star16");
        estrella17 = PlayerPrefs.GetInt("Star17");
        estrella18 = PlayerPrefs.GetInt("Star18");
        estrella19 = PlayerPrefs.GetInt("Star19");
        estrella20 = PlayerPrefs.GetInt("Star20");
        estrella21 = PlayerPrefs.GetInt("Star21");
        Idioma = PlayerPrefs.GetString("DateLang");

    }
    void Awake()
    {
        // Keeps this object through scene loads, so the static countdown and level-up in Update
        // keep running and OnApplicationQuit fires from whichever scene is open.
        DontDestroyOnLoad(this);
    }
    public void Neutralizacion() {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Counts TimeDisabled down by frame time. Clearing happens on the first frame that finds
        // it at or below zero. Example: 0.01 with a 0.016 s frame becomes -0.006, and the next
        // frame clears Dano_Robot and pins the timer at 0.
        if (TimeDisabled > 0)
        {
            TimeDisabled -= Time.deltaTime;
        }
        else
        {
            Dano_Robot = false;
            TimeDisabled = 0;
        }

        // This must run before the level-up check. With Maxvalue still 0 after a fresh install,
        // Experiencia >= Maxvalue would hold every frame and rank up repeatedly.
        if(Maxvalue == 0){
            Maxvalue = 100;
        }
        // At most one rank per frame. Example: Maxvalue 100 and Experiencia 130 give Maxvalue 150,
        // Experiencia 0 and rango + 1, so the 30 over the threshold is lost.
        if(Experiencia >= Maxvalue){
            Maxvalue+=50;
            Experiencia = 0;
            rango++;
        }
    }
    /// <summary>
    /// Writes the same keys as AplicaDatos. A key added to one of them also has to be added to the
    /// other and to Start, or it will not round-trip.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("rango3", rango3);
        PlayerPrefs.SetInt("rango5", rango5);
        PlayerPrefs.SetInt("rango6", rango6);
        PlayerPrefs.SetInt("rango10", rango10);
        PlayerPrefs.SetInt("vibra", Vibracion);
        PlayerPrefs.SetInt("probot", Panelrobot);
        PlayerPrefs.SetFloat("Vmusica", musica);
        PlayerPrefs.SetFloat("Vefectos", efectos);
        PlayerPrefs.SetString("DateLang", Idioma);
        PlayerPrefs.SetInt("Scores", score);
        PlayerPrefs.SetInt("Rango", rango);
        PlayerPrefs.SetFloat("experiencia", Experiencia);
        PlayerPrefs.SetInt("Intentos", intentos);
        PlayerPrefs.SetFloat("Maxva", Maxvalue);
        PlayerPrefs.SetInt("PE", PrimeraEntrada);
        PlayerPrefs.SetInt("idi", Seleccionidioma);
        PlayerPrefs.SetInt("Tutorial", Tutorial);
        PlayerPrefs.SetInt("Sonido", Sonido);
        PlayerPrefs.SetInt("efectos", Efex);
        PlayerPrefs.SetInt("Win1", Win_N1);
        PlayerPrefs.SetInt("Win2", Win_N2);
        PlayerPrefs.SetInt("Win3", Win_N3);
        PlayerPrefs.SetInt("Win4", Win_N4);
        PlayerPrefs.SetInt("Win5", Win_N5);
        PlayerPrefs.SetInt("Win6", Win_N6);
        PlayerPrefs.SetInt("Win7", Win_N7);
        PlayerPrefs.SetInt("Star", Estrellas);
        PlayerPrefs.SetInt("Star1", estrella1);
        PlayerPrefs.SetInt("Star2", estrella2);
        PlayerPrefs.SetInt("Star3", estrella3);
        PlayerPrefs.SetInt("Star4", estrella4);
        PlayerPrefs.SetInt("Star5", estrella5);
        PlayerPrefs.SetInt("Star6", estrella6);
        PlayerPrefs.SetInt("Star7", estrella7);
        PlayerPrefs.SetInt("Star8", estrella8);
        PlayerPrefs.SetInt("Star9", estrella9);
        PlayerPrefs.SetInt("Star10", estrella10);
        PlayerPrefs.SetInt("Star11", estrella11);
        PlayerPrefs.SetInt("Star12", estrella12);
        PlayerPrefs.SetInt("Star13", estrella13);
        PlayerPrefs.SetInt("Star14", estrella14);
        PlayerPrefs.SetInt("Star15", estrella15);
        PlayerPrefs.SetInt("Star16", estrella16);
        PlayerPrefs.SetInt("Star17", estrella17);
        PlayerPrefs.SetInt("Star18", estrella18);
        PlayerPrefs.SetInt("Star19", estrella19);
        PlayerPrefs.SetInt("Star20", estrella20);
        PlayerPrefs.SetInt("Star21", estrella21);
        
    }
  
    /// <summary>
    /// Pushes every persisted static into PlayerPrefs without reading anything back. Dano_Robot,
    /// the TimeDisabled timers, Dificultad and DarIntentos are not included, so they start from
    /// their defaults on the next launch.
    /// </summary>
    public static void AplicaDatos()
    {
        PlayerPrefs.SetInt("rango3", rango3);
        PlayerPrefs.SetInt("rango5", rango5);
        PlayerPrefs.SetInt("rango6", rango6);
        PlayerPrefs.SetInt("rango10", rango10);
        PlayerPrefs.SetString("DateLang", Idioma);
        PlayerPrefs.SetFloat("Vmusica", musica);
        PlayerPrefs.SetFloat("Vefectos", efectos);
        PlayerPrefs.SetInt("probot", Panelrobot);
        PlayerPrefs.SetInt("Scores", score);
        PlayerPrefs.SetInt("Rango", rango);
        PlayerPrefs.SetFloat("experiencia", Experiencia);
        PlayerPrefs.SetInt("Intentos", intentos);
        PlayerPrefs.SetFloat("Maxva", Maxvalue);
        PlayerPrefs.SetInt("PE", PrimeraEntrada);
        PlayerPrefs.SetInt("idi", Seleccionidioma);
        PlayerPrefs.SetInt("Tutorial", Tutorial);
        PlayerPrefs.SetInt("Sonido", Sonido);
        PlayerPrefs.SetInt("efectos", Efex);
        PlayerPrefs.SetInt("Win1", Win_N1);
        PlayerPrefs.SetInt("Win2", Win_N2);
        PlayerPrefs.SetInt("Win3", Win_N3);
        PlayerPrefs.SetInt("Win4", Win_N4);
        PlayerPrefs.SetInt("Win5", Win_N5);
        PlayerPrefs.SetInt("Win6", Win_N6);
        PlayerPrefs.SetInt("Win7", Win_N7);
        PlayerPrefs.SetInt("Star", Estrellas);
        PlayerPrefs.SetInt("Star1", estrella1);
        PlayerPrefs.SetInt("Star2", estrella2);
        PlayerPrefs.SetInt("Star3", estrella3);
        PlayerPrefs.SetInt("Star4", estrella4);
        PlayerPrefs.SetInt("Star5", estrella5);
        PlayerPrefs.SetInt("Star6", estrella6);
        PlayerPrefs.SetInt("Star7", estrella7);
        PlayerPrefs.SetInt("Star8", estrella8);
        PlayerPrefs.SetInt("Star9", estrella9);
        PlayerPrefs.SetInt("Star10", estrella10);
        PlayerPrefs.SetInt("Star11", estrella11);
        PlayerPrefs.SetInt("Star12", estrella12);
        PlayerPrefs.SetInt("Star13", estrella13);
        PlayerPrefs.SetInt("Star14", estrella14);
        PlayerPrefs.SetInt("Star15", estrella15);
        PlayerPrefs.SetInt("Star16", estrella16);
        PlayerPrefs.SetInt("Star17", estrella17);
        PlayerPrefs.SetInt("Star18", estrella18);
        PlayerPrefs.SetInt("vibra", Vibracion);
        PlayerPrefs.SetInt("Star19", estrella19);
        PlayerPrefs.SetInt("Star20", estrella20);
        PlayerPrefs.SetInt("Star21", estrella21);
    }

}
