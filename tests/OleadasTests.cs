// Waves (SpawnEnemigo, ManagerSonidos, DobleSpawn) and winning a level.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays a level's wave spawner through a session and checks the state it leaves behind. Escena
/// builds the level and puts one zombie prefab in every enemy slot and a separate robot prefab
/// tagged Robot, then lets start-up run. Each test then calls spawner methods or sets `ola`, steps
/// frames, and asserts on buttons, time scale, music and the progress written to PlayerPref. The
/// tests cover starting, speeding up and clearing a wave, pausing, the first robot wave, and three
/// ways of winning: a first win, a repeat win and a repeat win on the middle difficulty.
/// </summary>
public class OleadasTests : Prueba
{
    Nivel nivel;

    /// <summary>
    /// Difficulty is written before the level is built, so the level's scripts already see it when
    /// they start, and the 70 frames let that start-up finish before any test acts.
    /// </summary>
    void Escena(string escena = "Nivel_1", int dificultad = 1)
    {
        PlayerPref.Dificultad = dificultad;
        nivel = new Nivel(escena);
        var s = nivel.spawn;
        // Every zombie slot holds the same prefab, so all zombie spawns come out as
        // "Zombie(Clone)" and can be counted under one name.
        s.enemigon = s.enemigon2 = s.enemigon3 = s.enemigon4 = s.enemigon5 = s.enemigon6 = s.enemigon7 = Nivel.Zombi();
        s.enemigo1 = s.enemigo2 = s.enemigo3 = s.enemigo4 = s.enemi_mujer = s.enemi_gordo = s.enemigon;
        // The robot gets its own prefab, tag and name so its spawn shows up apart from the
        // zombies, as "Robot(Clone)".
        s.enemigoRobot = Nivel.Zombi(tag: "Robot");
        s.enemigoRobot.name = "Robot";
        // With CZombi at 3, the first test expects three zombies, and the spawner's count E at 3,
        // for a wave.
        s.CZombi = 3;
        s.Velocidad_Spawner = 1;
        Frames(70);
    }

    /// <summary>Every active object of that name in the scene.</summary>
    static System.Collections.Generic.List<GameObject> Todos(string nombre)
    {
        var todos = new System.Collections.Generic.List<GameObject>();
        // GameObject.Find returns just one match, so each found object is renamed "-" to hide it
        // from the next Find; the loop ends when Find returns null.
        for (var go = GameObject.Find(nombre); go != null; go = GameObject.Find(nombre))
        {
            go.name = "-";
            todos.Add(go);
        }
        // Names are restored afterwards, so later lookups by the original name still find these
        // objects.
        foreach (var go in todos) go.name = nombre;
        return todos;
    }

    [Fact]
    public void Oleada_aparece_acelera_y_termina()
    {
        Escena();
        Assert.True(nivel.spawn.Boton_Play.activeSelf);

        // Starting a wave is expected to set `ola` to 1, hide Play and show the speed-up button.
        nivel.spawn.ApruebaOla();
        Frames(2);
        Assert.Equal(1, nivel.spawn.ola);
        Assert.False(nivel.spawn.Boton_Play.activeSelf);
        Assert.True(nivel.spawn.Boton_Acelerar.activeSelf);
        // Speeding up is expected to take effect on the next frame with a time scale of 2; the
        // button turns red a frame later.
        nivel.spawn.AumentarVelocidad();
        Host.Frame();
        Assert.Equal(2, Time.timeScale);
        Host.Frame();
        Assert.Equal(Color.red, nivel.spawn.Boton_Acelerar.GetComponent<Image>().color);
        Frames(70);
        var zombis = Todos("Zombie(Clone)");
        Assert.Equal(3, zombis.Count);
        Assert.Equal(3, nivel.spawn.E);

        // Sending Dano 100 to each of the three zombies is expected to end the wave, drop the time
        // scale back to 1 and bring Play back in place of the speed-up button.
        foreach (var z in zombis) z.SendMessage("Dano", 100);
        Frames(2);
        Assert.Equal(1, Time.timeScale);
        Assert.True(nivel.spawn.Boton_Play.activeSelf);
        Assert.False(nivel.spawn.Boton_Acelerar.activeSelf);
    }

    [Fact]
    public void Pausa_detiene_el_tiempo()
    {
        Escena();
        // Escape pauses: time stops, the pause panel shows and the level UI hides. Calling Pause
        // again reverses all three at once, without a frame in between.
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.True(nivel.spawn.P_PAUSE.activeSelf);
        Assert.False(nivel.ui.activeSelf);

        nivel.spawn.Pause();
        Assert.Equal(1, Time.timeScale);
        Assert.True(nivel.ui.activeSelf);
        Assert.False(nivel.spawn.P_PAUSE.activeSelf);
    }

    [Fact]
    public void Primer_robot_avisa_y_la_musica_cambia()
    {
        Escena();
        // The sound manager gets its mixer, both sliders and all four sources before its first
        // frame runs.
        var sonidos = new GameObject("Sonidos").AddComponent<ManagerSonidos>();
        sonidos.musica = new AudioMixer();
        sonidos.musicasli = new GameObject("M").AddComponent<Slider>();
        sonidos.efectossli = new GameObject("E").AddComponent<Slider>();
        sonidos.Sonidoa1 = new GameObject("a1").AddComponent<AudioSource>();
        sonidos.Sonidoa2 = new GameObject("a2").AddComponent<AudioSource>();
        sonidos.Sonidoa3 = new GameObject("a3").AddComponent<AudioSource>();
        sonidos.Sonidoa4 = new GameObject("a4").AddComponent<AudioSource>();
        int avisos = 0;
        nivel.spawn.Panel_Advertencia.AddListener(() => avisos++);
        // DobleSpawn is expected to leave exactly one of its two spawn points active after the
        // first frame.
        var doble = new GameObject("Doble").AddComponent<DobleSpawn>();
        doble.spawn1 = Objeto("Spawn1");
        doble.spawn2 = Objeto("Spawn2");
        Host.Frame();
        Assert.True(sonidos.Sonidoa1.enabled);
        Assert.False(sonidos.Sonidoa2.enabled);
        Assert.NotEqual(doble.spawn1.activeSelf, doble.spawn2.activeSelf);

        // Setting `ola` to 34 before ApruebaOla makes the next wave the first one with a robot.
        nivel.spawn.ola = 34;
        nivel.spawn.ApruebaOla();
        Frames(70);
        // The robot wave is expected to raise the warning once, set ValidarEntRobot and
        // Panelrobot, spawn the robot, set Sumazombie to 20, switch the music from the first
        // source to the fourth and show Peligro.
        Assert.Equal(1, avisos);
        Assert.True(SpawnEnemigo.ValidarEntRobot);
        Assert.Equal(1, PlayerPref.Panelrobot);
        Assert.NotNull(GameObject.Find("Robot(Clone)"));
        Assert.Equal(20, nivel.spawn.Sumazombie);
        Assert.True(sonidos.Sonidoa4.enabled);
        Assert.False(sonidos.Sonidoa1.enabled);
        Assert.True(nivel.spawn.Peligro.activeSelf);
    }

    [Fact]
    public void Ganar_el_nivel_da_su_estrella_una_vez_y_guarda()
    {
        Escena();
        // Both ads are loaded first, so the win can be checked to show the interstitial once and
        // hide the banner.
        nivel.anuncio.CargarBanner();
        nivel.anuncio.CargarInterestitial();
        // With `ola` at 35 in Nivel_1, three frames are enough for the level to count as won.
        nivel.spawn.ola = 35;
        Frames(3);

        Assert.True(nivel.spawn.panel_Win.activeSelf);
        Assert.False(nivel.ui.activeSelf);
        // On a first win the star count goes from 0 to 1, estrella1 and Win_N1 are set, the star
        // text and star sprite show, and "Star1" is written to PlayerPrefs.
        Assert.Equal(1, PlayerPref.Estrellas);
        Assert.Equal(1, PlayerPref.estrella1);
        Assert.Equal(1, PlayerPref.Win_N1);
        Assert.True(nivel.spawn.textoestrella.enabled);
        Assert.Same(nivel.spawn.estrella, nivel.spawn.NivelDesbloqueado.sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("Star1"));
        Assert.Equal(1, nivel.anuncio.Interestitial.TimesShown);
        Assert.False(nivel.anuncio.Banner.Showing);
    }

    [Fact]
    public void Ganar_de_nuevo_muestra_el_nivel_desbloqueado()
    {
        // Win_N1 already set marks the level as beaten. Winning again leaves the star count at 1
        // and shows the next level's sprite and the unlock text instead of the star text.
        PlayerPref.Win_N1 = 1;
        Escena();
        nivel.spawn.nivel2 = new Sprite();
        nivel.spawn.ola = 35;
        Frames(3);

        Assert.Equal(1, PlayerPref.Estrellas);
        Assert.Same(nivel.spawn.nivel2, nivel.spawn.NivelDesbloqueado.sprite);
        Assert.True(nivel.spawn.textnivelezDesbloqueados.enabled);
        Assert.False(nivel.spawn.textoestrella.enabled);
        Assert.Equal(1, PlayerPref.estrella1);
    }

    [Fact]
    public void Ganar_de_nuevo_en_medio_da_solo_la_estrella_de_medio()
    {
        // Level 2 on difficulty 2, with estrella1, estrella2, estrella6 and 3 stars already saved.
        // The win should add only estrella5, leave estrella4 at 0, take the count from 3 to 4 and
        // show nivel4 as unlocked.
        PlayerPref.Win_N2 = PlayerPref.estrella1 = PlayerPref.estrella2 = PlayerPref.estrella6 = 1;
        PlayerPref.Estrellas = 3;
        Escena("Nivel_2", 2);
        nivel.spawn.nivel4 = new Sprite();
        nivel.spawn.ola = 38;
        Frames(3);

        Assert.Equal(4, PlayerPref.Estrellas);
        Assert.Same(nivel.spawn.nivel4, nivel.spawn.NivelDesbloqueado.sprite);
        Assert.Equal(1, PlayerPref.estrella5);
        Assert.Equal(0, PlayerPref.estrella4);
    }
}
