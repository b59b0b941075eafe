// Tower prices (CostoDeArmas) and the level HUD (Manager_UI).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests prices by difficulty and the HUD values Manager_UI writes into labels, buttons and the
/// heart image.
/// </summary>
public class HudTests : Prueba
{
    [Fact]
    public void Precios_de_las_torres_segun_la_dificultad()
    {
        // At difficulty 2 the tower price labels read 52, 550 and 43, and the same figures are set
        // in statics of Mover and MejorarTorre.
        PlayerPref.Dificultad = 2;
        var nivel = new Nivel();
        Host.Frame();

        Assert.Equal("$ 52", nivel.costo.Preio1.text);
        Assert.Equal("$ 550", nivel.costo.Preio4.text);
        Assert.Equal("$ 43", nivel.costo.Preio6.text);
        Assert.Equal(52, Mover.Tower1_basico);
        Assert.Equal(250, Mover.PrecioRotor);
        Assert.Equal(75, MejorarTorre.CTBN2);
        Assert.Equal(405, MejorarTorre.TritorreActualizacion2);
    }

    /// <summary>
    /// The object starts inactive so that Con can add the widget and Manager_UI before activating
    /// it. Manager_UI then finds the widget already present when it starts.
    /// </summary>
    static GameObject Hud(string nombre, string tag = "Untagged")
    {
        var go = new GameObject(nombre) { tag = tag };
        go.SetActive(false);
        return go;
    }

    static T Con<T>(GameObject go) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        go.AddComponent<Manager_UI>();
        go.SetActive(true);
        return c;
    }

    static Text Etiqueta(string nombre) => Con<Text>(Hud(nombre));

    /// <summary>
    /// Buttons are tagged with their own name and get a child Text, which is where Manager_UI
    /// writes price or lock messages.
    /// </summary>
    static Button Boton(string tag)
    {
        var go = Hud(tag, tag);
        Nivel.Hijo("Texto", go).AddComponent<Text>();
        return Con<Button>(go);
    }

    [Fact]
    public void Hud_muestra_los_valores_del_nivel()
    {
        // At difficulty 1 both life and money start at 200, and the waves read "Wave 0/35".
        PlayerPref.Dificultad = 1;
        var nivel = new Nivel();
        var vida = Etiqueta("Vida");
        var intentos = Etiqueta("Intentos");
        var dinero = Etiqueta("Dinero");
        var rondas = Etiqueta("Rondas");
        var score = Etiqueta("Score");
        var rango = Etiqueta("RangoData");
        var experiencia = Con<Slider>(Hud("Experiencia"));
        // BT2's label shows its price of 200. BT4 stays locked with a rank message while rango is
        // 3.
        var bt1 = Boton("BT1");
        var bt2 = Boton("BT2");
        var bt4 = Boton("BT4");
        PlayerPref.intentos = 3;
        PlayerPref.score = 17;
        PlayerPref.rango = 3;
        PlayerPref.Maxvalue = 150;
        PlayerPref.Experiencia = 40;
        Frames(2);

        Assert.Equal("200", vida.text);
        Assert.Equal("Attempts : 3", intentos.text);
        Assert.Equal("200", dinero.text);
        Assert.Equal("Wave 0/35", rondas.text);
        Assert.Equal("17", score.text);
        Assert.Equal("3", rango.text);
        Assert.Equal(150, experiencia.maxValue);
        Assert.Equal(40, experiencia.value);
        Assert.True(bt1.interactable);
        Assert.True(bt2.interactable);
        Assert.Equal("200", bt2.GetComponentInChildren<Text>().text);
        Assert.False(bt4.interactable);
        Assert.Equal("Rank 10 to Unlock", bt4.GetComponentInChildren<Text>().text);

        // Money of 100 is below BT2's 200 price, so the next frame makes the button
        // non-interactable.
        Manager_UI.dinero = 100;
        Host.Frame();
        Assert.False(bt2.interactable);
    }

    [Fact]
    public void Corazon_parpadea_con_poca_vida()
    {
        // At 100 life the heart stays opaque. At 15 life it blinks: its alpha falls below 0.5
        // within 40 frames and rises above 0.5 within the next 60.
        var corazon = Con<Image>(Hud("Corazon"));
        Manager_UI.vida = 100;
        Frames(10);
        Assert.Equal(1f, corazon.color.a);

        Manager_UI.vida = 15;
        Frames(40);
        Assert.True(corazon.color.a < 0.5f);
        Frames(60);
        Assert.True(corazon.color.a > 0.5f);
    }
}
