// The language choice (Idioma) and the main menu (Manager_Menu, CambioIdioma,
// Fade_Text, No_Destruir, Reproducir_Video).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests the language screen's choice and that the choice is saved and read by other screens.
/// </summary>
public class IdiomaTests : Prueba
{
    /// <summary>
    /// Builds the Idioma screen with labels filled by Etiquetas, one Animation per language button,
    /// and a hidden PC object.
    /// </summary>
    Idioma Pantalla()
    {
        var idioma = Etiquetas(new GameObject("Idioma").AddComponent<Idioma>());
        idioma.Epañol = new GameObject("Esp").AddComponent<Animation>();
        idioma.Ingles = new GameObject("Ing").AddComponent<Animation>();
        idioma.PC = Objeto("PC", false);
        return idioma;
    }

    [Fact]
    public void Idioma_elegido_se_guarda_y_se_usa_en_las_pantallas()
    {
        var idioma = Pantalla();
        // Espa sets the Spanish title and plays "Epanol". Sig then stores the choice under the
        // PlayerPrefs keys DateLang, idi and PE and shows PC.
        idioma.Espa();
        Assert.Equal("Selecciona tu idioma", idioma.Titulo.text);
        Assert.Equal("Epanol", idioma.Epañol.played[0]);

        idioma.Sig();

        Assert.True(idioma.PC.activeSelf);
        Assert.Equal("Espanol", PlayerPrefs.GetString("DateLang"));
        Assert.Equal(1, PlayerPrefs.GetInt("idi"));
        Assert.Equal(1, PlayerPrefs.GetInt("PE"));
        // A CambioIdioma created after the choice has been saved reads it and labels Play in
        // Spanish.
        var menu = Etiquetas(new GameObject("Textos").AddComponent<CambioIdioma>());
        Host.Frame();
        Assert.Equal("Jugar", menu.Play.text);
    }

    [Fact]
    public void Ingles_reetiqueta_la_pantalla()
    {
        var idioma = Pantalla();
        idioma.Espa();
        // Choosing Spanish and then English leaves the English title and PlayerPref.Idioma set to
        // "Ingles". The English clip is expected at index 1 of that animation's played list.
        idioma.engli();
        idioma.Sig();

        Assert.Equal("Select your language", idioma.Titulo.text);
        Assert.Equal("Ingles", idioma.Ingles.played[1]);
        Assert.Equal("Ingles", PlayerPref.Idioma);
    }
}

/// <summary>
/// Tests the main menu's navigation, sound options, pause, data reset and quit.
/// </summary>
public class MenuPrincipalTests : Prueba
{
    Manager_Menu menu;
    AudioSource musica;

    /// <summary>
    /// Loads the menu scene and starts a music source marked No_Destruir. It then builds a
    /// Manager_Menu whose toggles call its sound methods when they change, as a scene would wire
    /// them.
    /// </summary>
    void MenuPrincipal()
    {
        Host.Load("Menu_Principal");
        musica = new GameObject("Sonido").AddComponent<AudioSource>();
        musica.gameObject.AddComponent<No_Destruir>();
        musica.Play();
        Pantalla_carga();
        var go = new GameObject("Manager");
        go.AddComponent<AudioSource>();
        menu = go.AddComponent<Manager_Menu>();
        menu.Musica = new GameObject("Musica").AddComponent<Toggle>();
        menu.Fx = new GameObject("Fx").AddComponent<Toggle>();
        menu.Musica.isOn = menu.Fx.isOn = true;
        menu.Musica.onValueChanged.AddListener(_ => menu.DesactivarSonido());
        menu.Fx.onValueChanged.AddListener(_ => menu.Desactivarfx());
        menu.Panel_Principal = Objeto("Panel_Principal");
        menu.Panel_opciones = Objeto("Panel_opciones", false);
        menu.Panelpause = Objeto("Panelpause", false);
        menu.RestoreData = Objeto("RestoreData", false);
        menu.Pnl_Advertencia = Objeto("Pnl_Advertencia", false);
        Host.Frame();
    }

    [Fact]
    public void Menu_principal_lleva_al_menu_de_niveles()
    {
        MenuPrincipal();
        Assert.True(menu.Musica.isOn);

        // Iniciar_Campana does not switch scenes within 0.1 s, but "Menu" is loaded within fifteen
        // frames. The music keeps playing across the change.
        menu.Iniciar_Campana();
        Host.Frame(0.1f);
        Assert.Equal("Menu_Principal", Application.loadedLevelName);
        Frames(15);

        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.True(musica.enabled);
        Assert.True(musica.isPlaying);
    }

    [Fact]
    public void Opciones_musica_efectos_y_pausa()
    {
        // A stored value of 1 for Sonido and Efex starts the menu with both toggles off and the
        // music stopped. Turning a toggle on stores 0 and turning it off stores 1.
        PlayerPref.Sonido = PlayerPref.Efex = 1;
        MenuPrincipal();
        Assert.False(menu.Musica.isOn);
        Assert.False(musica.isPlaying);
        menu.ActivarOpciones();
        Assert.False(menu.Panel_Principal.activeSelf);
        Assert.True(menu.Panel_opciones.activeSelf);
        menu.ActivarMenu();
        Assert.True(menu.Panel_Principal.activeSelf);

        menu.Musica.isOn = true;
        Assert.True(musica.isPlaying);
        Assert.Equal(0, PlayerPref.Sonido);
        menu.Fx.isOn = true;
        Assert.Equal(0, PlayerPref.Efex);
        menu.Musica.isOn = false;
        Assert.False(musica.isPlaying);
        Assert.Equal(1, PlayerPref.Sonido);

        // Each Escape press toggles the pause panel.
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Assert.True(menu.Panelpause.activeSelf);
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Assert.False(menu.Panelpause.activeSelf);
    }

    [Fact]
    public void Reinicio_borra_el_progreso_y_Salir_lo_guarda()
    {
        MenuPrincipal();
        PlayerPref.score = 90;
        PlayerPref.estrella4 = 1;
        // Reinicio waits before acting: after 1 s the score is still 90, and after 1.6 s the
        // restore panel shows and the progress is zeroed.
        menu.Reinicio();
        Host.Frame(1f);
        Assert.Equal(90, PlayerPref.score);
        Host.Frame(0.6f);

        Assert.True(menu.RestoreData.activeSelf);
        Assert.Equal(0, PlayerPref.score);
        Assert.Equal(0, PlayerPref.estrella4);

        PlayerPref.score = 7;
        // The Alpha0 key also clears the score.
        Host.Key(KeyCode.Alpha0);
        Host.Frame();
        Assert.Equal(0, PlayerPref.score);

        // A PlayerPref component is added before Salir is called. The score is then expected under
        // "Scores" once Host.Reset has reloaded from the same folder.
        new GameObject("PlayerPref").AddComponent<PlayerPref>();
        PlayerPref.score = 12;
        menu.Salir();
        Assert.True(Host.Quitted);
        Host.Reset(carpeta);
        Assert.Equal(12, PlayerPrefs.GetInt("Scores"));
    }

    [Fact]
    public void Musica_del_menu_calla_fuera_de_los_menus()
    {
        MenuPrincipal();
        // Loading a level keeps the No_Destruir music object alive but disables its source.
        Application.LoadLevel("Nivel_1");
        Frames(2);

        Assert.True(musica);
        Assert.False(musica.enabled);
    }

    [Fact]
    public void Textos_del_menu_en_ingles_y_efectos()
    {
        // With no language chosen in this test, CambioIdioma writes the English labels.
        var textos = Etiquetas(new GameObject("Textos").AddComponent<CambioIdioma>());
        var play = textos.Play.gameObject;
        play.name = "Play";
        play.AddComponent<Outline>();
        // Fade_Text on the Play label lowers its alpha. Reproducir_Video starts "MDMC.mp4" and
        // shows its panel within eighty frames.
        play.AddComponent<Fade_Text>();
        var video = new GameObject("Video").AddComponent<Reproducir_Video>();
        video.Pantalla = Objeto("Pantalla", false);
        Frames(80);

        Assert.Equal("Play", textos.Play.text);
        Assert.Equal("Data Restore", textos.Restore.text);
        Assert.True(textos.Play.color.a < 1f);
        Assert.Equal("MDMC.mp4", Handheld.lastMovie);
        Assert.True(video.Pantalla.activeSelf);
    }
}
