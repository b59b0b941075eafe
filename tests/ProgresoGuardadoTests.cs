// Saved progress (PlayerPref).
using UnityEngine;
using Xunit;

/// <summary>
/// Checks that PlayerPref carries the game's static progress into PlayerPrefs and back.
/// NuevoPlayerPref adds the component and runs one frame so its start-up load happens. The first
/// test saves by quitting, resets the host on the same folder, clears the statics by hand and
/// expects every value to come back from the file. The other tests cover saving without quitting,
/// ranking up from full experience and the countdown that frees disabled towers.
/// </summary>
public class ProgresoGuardadoTests : Prueba
{
    static void NuevoPlayerPref()
    {
        new GameObject("PlayerPref").AddComponent<PlayerPref>();
        Host.Frame();
    }

    [Fact]
    public void ProgresoGuardado_vuelve_en_un_nuevo_arranque()
    {
        NuevoPlayerPref();
        // With an empty PlayerPrefs folder, the music volume starts at -9.
        Assert.Equal(-9, PlayerPref.musica);
        PlayerPref.score = 42;
        PlayerPref.musica = -15;
        PlayerPref.Win_N6 = PlayerPref.Win_N7 = 1;
        PlayerPref.rango = 3;
        PlayerPref.Experiencia = 12.5f;
        PlayerPref.Idioma = "Espanol";
        PlayerPref.estrella7 = 1;
        PlayerPref.intentos = 2;
        Application.Quit();

        // A new process: the saved file is read again and the statics start empty.
        Host.Reset(carpeta);
        // Each static is set to a value that differs from the saved one, so the assertions below
        // can only pass if the values were read back from the file.
        PlayerPref.score = 0; PlayerPref.rango = 0; PlayerPref.Experiencia = 0;
        PlayerPref.Idioma = null; PlayerPref.estrella7 = 0; PlayerPref.intentos = 5;
        PlayerPref.musica = 0; PlayerPref.Win_N6 = PlayerPref.Win_N7 = 0;
        NuevoPlayerPref();

        Assert.Equal(42, PlayerPref.score);
        Assert.Equal(3, PlayerPref.rango);
        Assert.Equal(12.5f, PlayerPref.Experiencia);
        Assert.Equal("Espanol", PlayerPref.Idioma);
        Assert.Equal(1, PlayerPref.estrella7);
        Assert.Equal(2, PlayerPref.intentos);
        Assert.Equal(-15, PlayerPref.musica);
        Assert.Equal(1, PlayerPref.Win_N6);
        Assert.Equal(1, PlayerPref.Win_N7);
    }

    [Fact]
    public void AplicaDatos_guarda_sin_salir()
    {
        PlayerPref.Estrellas = 4;
        PlayerPref.Vibracion = 1;
        PlayerPref.AplicaDatos();
        // Save flushes the keys before the reset, and the expected keys are "Star" for the star
        // count and "vibra" for vibration.
        PlayerPrefs.Save();
        Host.Reset(carpeta);

        Assert.Equal(4, PlayerPrefs.GetInt("Star"));
        Assert.Equal(1, PlayerPrefs.GetInt("vibra"));
    }

    [Fact]
    public void Experiencia_al_maximo_sube_de_rango()
    {
        NuevoPlayerPref();
        Assert.Equal(100, PlayerPref.Maxvalue);

        // Experience reaching the max of 100 is expected, on the next frame, to raise the rank to
        // 1, raise the max to 150 and reset experience to 0.
        PlayerPref.Experiencia = 100;
        Host.Frame();

        Assert.Equal(1, PlayerPref.rango);
        Assert.Equal(150, PlayerPref.Maxvalue);
        Assert.Equal(0, PlayerPref.Experiencia);
    }

    [Fact]
    public void TimeDisabled_cuenta_atras_y_libera_las_torres()
    {
        NuevoPlayerPref();
        PlayerPref.Dano_Robot = true;
        // A one-second disable: after 0.5 s the towers are still disabled, and after 1.5 s in all
        // Dano_Robot is off and the countdown stands at 0.
        PlayerPref.TimeDisabled = 1;

        Host.Frame(0.5f);
        Assert.True(PlayerPref.Dano_Robot);
        Frames(2, 0.5f);

        Assert.False(PlayerPref.Dano_Robot);
        Assert.Equal(0, PlayerPref.TimeDisabled);
    }
}
