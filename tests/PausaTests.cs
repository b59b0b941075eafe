// The pause menu in a level (M_Pause, ManagerSonidos, U_Idioma) and losing and
// retrying (Reintentos).
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the pause menu inside a level and the defeat screen against the settings kept in
/// PlayerPref. The first test wires a ManagerSonidos and an M_Pause to the same AudioMixer, with
/// sliders from Barra. It then follows the saved volumes back in, changes them through options,
/// opens and closes the quit warning, and returns to Menu. Derrota builds a lost level with its
/// retry, reward-video and loading panels. The last two tests drive that screen with and without
/// tries left.
/// </summary>
public class PausaTests : Prueba
{
    static Slider Barra(string nombre)
    {
        // Slider clamps its value to its range, so a -80 to 0 range is needed for the negative
        // volumes used here (-15 to -30) to survive instead of being forced into the default 0 to
        // 1.
        var slider = new GameObject(nombre).AddComponent<Slider>();
        slider.minValue = -80;
        slider.maxValue = 0;
        return slider;
    }

    [Fact]
    public void Menu_de_pausa_ajusta_el_volumen_y_vuelve_al_menu()
    {
        var nivel = new Nivel();
        nivel.anuncio.CargarBanner();
        var go = new GameObject("Pausa");
        go.AddComponent<AudioSource>();
        var pausa = go.AddComponent<M_Pause>();
        pausa.p_options = Objeto("Opciones", false);
        pausa.p_pause = Objeto("Pausa_panel");
        pausa.p_Advertenciasalir = Objeto("Advertencia", false);
        pausa.pantalla_Carga_regreso = Objeto("Carga", false);
        pausa.Textoloading = Objeto("Texto_carga", false);
        pausa.Audio = new AudioMixer();
        pausa.pre = Pantalla_carga();
        var sonidos = new GameObject("Sonidos").AddComponent<ManagerSonidos>();
        sonidos.musica = pausa.Audio;
        sonidos.musicasli = Barra("Musica");
        sonidos.efectossli = Barra("Efectos");
        sonidos.Sonidoa1 = new GameObject("a1").AddComponent<AudioSource>();
        sonidos.Sonidoa2 = new GameObject("a2").AddComponent<AudioSource>();
        sonidos.Sonidoa3 = new GameObject("a3").AddComponent<AudioSource>();
        sonidos.Sonidoa4 = new GameObject("a4").AddComponent<AudioSource>();
        // These listeners route slider changes into M_Pause, so moving a slider is what writes the
        // mixer and the saved values.
        sonidos.musicasli.onValueChanged.AddListener(pausa.Musica);
        sonidos.efectossli.onValueChanged.AddListener(pausa.Efectos);
        PlayerPref.Dificultad = 2;
        // The volumes the player saved come back on the sliders and the mixer.
        PlayerPref.musica = -15;
        PlayerPref.efectos = -25;
        Frames(70);
        // After start-up, the saved music volume of -15 is expected both on the slider and in the
        // mixer's "VolumenMusica" parameter.
        Assert.Equal(-15, sonidos.musicasli.value);
        Assert.True(pausa.Audio.GetFloat("VolumenMusica", out float guardada));
        Assert.Equal(-15, guardada);
        Assert.Equal(-25, PlayerPref.efectos);
        Assert.True(nivel.anuncio.Banner.Showing);

        // Options swaps the pause panel for the options panel; RegresoPause swaps them back.
        pausa.Options();
        Assert.True(pausa.p_options.activeSelf);
        Assert.False(pausa.p_pause.activeSelf);
        // Setting a slider's value fires onValueChanged. After a frame, the mixer is expected to
        // hold -20 and -30 and PlayerPref.musica to hold -20.
        sonidos.musicasli.value = -20;
        sonidos.efectossli.value = -30;
        Host.Frame();
        Assert.True(pausa.Audio.GetFloat("VolumenMusica", out float musica));
        Assert.Equal(-20, musica);
        pausa.Audio.GetFloat("VolumenEfectos", out float efectos);
        Assert.Equal(-30, efectos);
        Assert.Equal(-20, PlayerPref.musica);
        pausa.RegresoPause();
        Assert.True(pausa.p_pause.activeSelf);
        pausa.Deseasalir();
        Assert.True(pausa.p_Advertenciasalir.activeSelf);
        pausa.C_no();
        Assert.False(pausa.p_Advertenciasalir.activeSelf);

        // Going back to the menu is expected to load "Menu", hide the banner and reset the
        // difficulty to 0.
        pausa.Regreso();
        Frames(5);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.False(nivel.anuncio.Banner.Showing);
        Assert.Equal(0, PlayerPref.Dificultad);
    }

    [Fact]
    public void Textos_de_los_paneles_en_espanol()
    {
        PlayerPref.Idioma = "Espanol";
        // Etiquetas gives every unset Text field a label, so U_Idioma has something to write its
        // Spanish strings into on its first frame.
        var textos = Etiquetas(new GameObject("Textos").AddComponent<U_Idioma>());
        Host.Frame();

        Assert.Equal("Reanudar", textos.Reanudar.text);
        Assert.Equal("Perdiste", textos.Perdiste.text);
        Assert.Equal("Recompensa : 5 Intentos", textos.rewards.text);
    }

    /// <summary>
    /// Builds a lost level in the named scene, with the video and thanks panels shared between
    /// Enlace and Reintentos, so both scripts toggle the same objects. The 70 frames let both
    /// scripts start up.
    /// </summary>
    Reintentos Derrota(string escena)
    {
        new Nivel(escena);
        var enlace = new GameObject("Enlace").AddComponent<Enlace>();
        enlace.PanelGracias = Objeto("Gracias", false);
        enlace.PanelPublicidad = Objeto("Boton_publicidad", false);
        var reintentos = new GameObject("Reintentos").AddComponent<Reintentos>();
        reintentos.Reintentar = Objeto("Reintentar", false);
        reintentos.Regresar = Objeto("Regresar", false);
        reintentos.BotonPublicidad = enlace.PanelPublicidad;
        reintentos.Gracias = enlace.PanelGracias;
        reintentos.PanelPerdedor = Objeto("Perdedor");
        reintentos.Publicidad = enlace;
        reintentos.Textoloading = Objeto("Texto_carga", false);
        reintentos.pantalla_Carga_regreso = Objeto("Carga", false);
        reintentos.pre = Pantalla_carga();
        Frames(70);
        return reintentos;
    }

    [Fact]
    public void Reintentar_recarga_el_nivel_y_gasta_un_intento()
    {
        var reintentos = Derrota("Nivel_2");
        Assert.True(reintentos.Reintentar.activeSelf);
        // Two tries left and a paused clock before retrying, so the test can see one try spent and
        // time restored to 1 at once.
        PlayerPref.intentos = 2;
        Time.timeScale = 0;

        reintentos.Reintenta();
        Assert.Equal(1, PlayerPref.intentos);
        Assert.Equal(1, Time.timeScale);
        // The reload waits: after 0.5 s the Reintentos object still exists, and after two more 0.5
        // s frames the level is back and that object is gone with the old scene.
        Host.Frame(0.5f);
        Assert.True(reintentos);
        Frames(2, 0.5f);

        Assert.Equal("Nivel_2", Application.loadedLevelName);
        Assert.False(reintentos);
        // The spent try is saved too: "Intentos" holds 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Intentos"));
    }

    [Fact]
    public void Sin_intentos_ofrece_el_video_y_Atras_vuelve_al_menu()
    {
        var reintentos = Derrota("Nivel_5");
        // With no tries left, Reintenta is expected to show the video button, hide the defeat
        // panel and have the level's "Publicidad" ad get a video ready, instead of reloading.
        PlayerPref.intentos = 0;
        PlayerPref.Dificultad = 3;

        reintentos.Reintenta();
        Assert.True(reintentos.BotonPublicidad.activeSelf);
        Assert.False(reintentos.PanelPerdedor.activeSelf);
        Assert.True(GameObject.Find("Publicidad").GetComponent<Anuncio>().VideoListo);

        // Leaving from defeat loads Menu and resets a difficulty of 3 to 0.
        reintentos.Regreso();
        Frames(5);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(0, PlayerPref.Dificultad);
    }
}
