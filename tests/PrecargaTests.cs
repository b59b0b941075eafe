// Boot and loading screens (Precarga).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the Precarga loading screen at boot, when a level is picked from Menu, when Iniciar is
/// sent, and on Escape. Crear_pantalla_carga builds the screen inactive and switches it on only
/// after its background, menu UI and text are set, so its start-up code finds them. Arrancar
/// registers that builder for the "Inicio" scene and loads it. It then collects each distinct
/// loading text until another scene replaces Inicio or ten frames pass.
/// </summary>
public class PrecargaTests : Prueba
{
    Precarga pre;
    Text texto;

    void Crear_pantalla_carga()
    {
        var go = Objeto("Pantalla_carga", false);
        go.AddComponent<AudioSource>();
        pre = go.AddComponent<Precarga>();
        pre.Background = Objeto("Background", false);
        pre.iuMenu = Objeto("UI");
        texto = Texto("Cargando");
        texto.gameObject.SetActive(false);
        pre.text = texto;
        go.SetActive(true);
    }

    string Arrancar()
    {
        Host.Scene("Inicio", Crear_pantalla_carga);
        Host.Load("Inicio");
        var textos = new System.Collections.Generic.List<string>();
        // Ten frames is a cap, so a boot that never leaves Inicio still ends the loop.
        for (int i = 0; i < 10 && Application.loadedLevelName == "Inicio"; i++)
        {
            Host.Frame();
            // Only new texts are kept, in order, so the result lists each progress step once, for
            // example "Loading 0%|Loading 25%|...".
            if (!textos.Contains(texto.text)) textos.Add(texto.text);
        }
        return string.Join("|", textos);
    }

    [Fact]
    public void Arranque_sin_idioma_carga_Idioma_mostrando_el_progreso()
    {
        int cargas = 0;
        // The scene builder for "Idioma" only counts how often it runs, to prove the scene loads
        // just once.
        Host.Scene("Idioma", () => cargas++);
        Assert.Equal("Loading 0%|Loading 25%|Loading 50%|Loading 75%", Arrancar());
        Assert.Equal("Idioma", Application.loadedLevelName);
        // One load only, however many frames "Inicio" ran.
        Frames(20);
        Assert.Equal(1, cargas);
    }

    [Fact]
    public void Arranque_con_idioma_espanol_carga_el_menu_principal()
    {
        // With a language already chosen and set to Spanish, boot shows "Cargando" and goes to
        // Menu_Principal instead of Idioma.
        PlayerPref.Seleccionidioma = 1;
        PlayerPref.Idioma = "Espanol";

        Assert.StartsWith("Cargando 0%", Arrancar());
        Assert.Equal("Menu_Principal", Application.loadedLevelName);
    }

    [Fact]
    public void NivelS_carga_el_nivel_elegido_y_gasta_un_intento()
    {
        Host.Load("Menu");
        Crear_pantalla_carga();
        // A stored level of 3 is expected to load Nivel_4, and the selector test stores 2 for
        // Nivel_3, so the scene number is the stored value plus one.
        Precarga.Nivel = 3;
        PlayerPref.PrimeraEntrada = 1;
        PlayerPref.intentos = 2;
        Host.Frame();

        // NivelS is expected to spend one try, from 2 to 1, as it loads the level.
        pre.NivelS();
        Frames(5);

        Assert.Equal("Nivel_4", Application.loadedLevelName);
        Assert.Equal(1, PlayerPref.intentos);
    }

    [Fact]
    public void NivelS_sin_intentos_no_carga_nada()
    {
        Host.Load("Menu");
        Crear_pantalla_carga();
        PlayerPref.PrimeraEntrada = 1;
        // With no tries left, NivelS loads nothing and the loading background stays hidden.
        PlayerPref.intentos = 0;
        Host.Frame();

        pre.NivelS();
        Frames(5);

        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.False(pre.Background.activeSelf);
    }

    [Fact]
    public void Iniciar_carga_LevelToLoad_tras_el_fondo_de_carga()
    {
        Host.Load("Menu_Principal");
        Crear_pantalla_carga();
        Host.Frame();

        pre.LevelToLoad = "Menu";
        // Iniciar shows the loading background and hides the menu UI at once. The load of
        // LevelToLoad follows within a few frames.
        pre.SendMessage("Iniciar");
        Assert.True(pre.Background.activeSelf);
        Assert.False(pre.iuMenu.activeSelf);
        Frames(5);

        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void Escape_en_Menu_vuelve_al_menu_principal()
    {
        Host.Load("Menu");
        Crear_pantalla_carga();
        Host.Frame();

        // Escape from the Menu scene goes back to Menu_Principal through the loading screen.
        Host.Key(KeyCode.Escape);
        Frames(5);

        Assert.Equal("Menu_Principal", Application.loadedLevelName);
    }
}
