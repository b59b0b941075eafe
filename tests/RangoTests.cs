// Rank rewards and warnings (ManagerAd_Desbloqueo, BloqueoArmas,
// Idioma_panelesAdvertencia, cambioidiomav, cambiopeligro).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the rank-up weapon panel, the robot warning, the weapon shown once rank 5 is reached, and
/// the Spanish warning and vibration labels. Paneles builds a ManagerAd_Desbloqueo with hidden
/// panels, a weapon image and two weapon sprites. Each test sets a PlayerPref value or calls a
/// panel method, steps a frame, and checks panels, time scale and the PlayerPrefs keys written.
/// </summary>
public class RangoTests : Prueba
{
    ManagerAd_Desbloqueo Paneles()
    {
        var paneles = new GameObject("Paneles").AddComponent<ManagerAd_Desbloqueo>();
        paneles.Panel_Desbloqueo = Objeto("Desbloqueo", false);
        paneles.Panel_advertencia = Objeto("Advertencia", false);
        paneles.MasterArma = Imagen("Arma");
        paneles.Canon = new Sprite();
        paneles.tricanon = new Sprite();
        return paneles;
    }

    [Fact]
    public void Subir_de_rango_muestra_el_arma_una_vez()
    {
        var paneles = Paneles();
        // Rank 3 is expected to open the unlock panel showing Canon, stop time and set
        // ValidarPanel. Closing restores time and saves "rango3" so that panel does not come back.
        PlayerPref.rango = 3;
        Host.Frame();
        Assert.True(paneles.Panel_Desbloqueo.activeSelf);
        Assert.Same(paneles.Canon, paneles.MasterArma.sprite);
        Assert.Equal(0, Time.timeScale);
        Assert.True(SpawnEnemigo.ValidarPanel);

        paneles.CerrarVentanas();
        Host.Frame();
        Assert.False(paneles.Panel_Desbloqueo.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("rango3"));

        // Rank 5 then swaps the weapon image to tricanon.
        PlayerPref.rango = 5;
        Host.Frame();
        Assert.Same(paneles.tricanon, paneles.MasterArma.sprite);
    }

    [Fact]
    public void Aviso_del_robot_se_cierra_y_se_guarda()
    {
        var paneles = Paneles();
        // The robot warning stops time while open, and closing it restores time and saves
        // "probot".
        paneles.Advertencia();
        Assert.True(paneles.Panel_advertencia.activeSelf);
        Assert.Equal(0, Time.timeScale);

        paneles.CerrarVentanaRobot();
        Assert.False(paneles.Panel_advertencia.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("probot"));
    }

    [Fact]
    public void Rango_cinco_muestra_el_arma_bloqueada()
    {
        // T2, T3 and T4 are created by name for BloqueoArmas to find. T2 starts disabled and is
        // expected to turn on at rank 5 but not at rank 4.
        var t2 = Imagen("T2");
        t2.enabled = false;
        Imagen("T3"); Imagen("T4");
        new GameObject("Bloqueo").AddComponent<BloqueoArmas>();
        PlayerPref.rango = 4;
        Host.Frame();
        Assert.False(t2.enabled);

        PlayerPref.rango = 5;
        Host.Frame();
        Assert.True(t2.enabled);
    }

    [Fact]
    public void Vibracion_y_avisos_en_espanol()
    {
        PlayerPref.Idioma = "Espanol";
        var avisos = Etiquetas(new GameObject("Avisos").AddComponent<Idioma_panelesAdvertencia>());
        // cambioidiomav shows its state in the Text on its own object, read back as Encendido; the
        // Vibracion field gets a separate label.
        var go = new GameObject("Vibracion_OnOff");
        go.AddComponent<Text>();
        var vibracion = go.AddComponent<cambioidiomav>();
        vibracion.Vibracion = Texto("Vibracion");
        var peligro = new GameObject("Peligro").AddComponent<Text>();
        peligro.gameObject.AddComponent<cambiopeligro>();
        Host.Frame();
        Assert.Equal("Advertencia!", avisos.Advertencia.text);
        Assert.Equal("Peligro!", peligro.text);
        Assert.Equal("Encendido", vibracion.Encendido.text);

        // EncenderApagar flips Vibracion from 0 to 1 and relabels the state "Apagado", and a
        // second call flips it back to 0.
        vibracion.EncenderApagar();
        Assert.Equal(1, PlayerPref.Vibracion);
        Assert.Equal("Apagado", vibracion.Encendido.text);
        vibracion.EncenderApagar();
        Assert.Equal(0, PlayerPref.Vibracion);
    }
}
