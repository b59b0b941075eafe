// Level select (SelectorNivel, Manager_Niveles, Manager_Estrellas, Estrellas_Dificultad,
// Movimiento_niveles, Manager_Idioma).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the level-select menu and its star and lock displays. MenuNiveles loads Menu with an ad
/// object named "Publicidad", a loading screen and a SelectorNivel. Picking a level and a
/// difficulty is expected either to load that level, spending a try, or to offer the reward video
/// when no tries remain. The other tests build Manager_Niveles, Manager_Estrellas,
/// Estrellas_Dificultad, Movimiento_niveles and Manager_Idioma from named objects. They check the
/// alpha, enabled state and text that each one sets from PlayerPref.
/// </summary>
public class SelectorNivelTests : Prueba
{
    SelectorNivel selector;
    Anuncio anuncio;

    void MenuNiveles()
    {
        Host.Load("Menu");
        anuncio = new GameObject("Publicidad").AddComponent<Anuncio>();
        var pre = Pantalla_carga();
        var go = new GameObject("Selector");
        go.AddComponent<AudioSource>();
        selector = go.AddComponent<SelectorNivel>();
        selector.pre = pre;
        selector.panel_dificultad = Objeto("Panel_dificultad", false);
        selector.panel_publicidad = Objeto("Panel_publicidad", false);
        selector.ui = new GameObject("Canvas").AddComponent<Canvas>();
        PlayerPref.PrimeraEntrada = 1;
        Host.Frame();
    }

    [Fact]
    public void Nivel_y_dificultad_inician_el_nivel()
    {
        MenuNiveles();
        // nivel3 stores 2 in Precarga.Nivel and opens the difficulty panel. The middle difficulty
        // then loads Nivel_3 with difficulty 2 and takes tries from 5 to 4.
        selector.nivel3();
        Assert.Equal(2, Precarga.Nivel);
        Assert.True(selector.panel_dificultad.activeSelf);

        selector.MandarCargamedio();
        Frames(6);

        Assert.Equal("Nivel_3", Application.loadedLevelName);
        Assert.Equal(2, PlayerPref.Dificultad);
        Assert.Equal(4, PlayerPref.intentos);
    }

    [Fact]
    public void Sin_intentos_ofrece_el_video()
    {
        MenuNiveles();
        // With no tries, picking hard keeps the player in Menu. It readies the video, swaps the
        // difficulty panel for the ad panel, disables the canvas and leaves the difficulty at 0.
        PlayerPref.intentos = 0;
        selector.nivel1();
        selector.MandarCargadificil();
        Frames(6);

        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.True(anuncio.VideoListo);
        Assert.True(selector.panel_publicidad.activeSelf);
        Assert.False(selector.panel_dificultad.activeSelf);
        Assert.False(selector.ui.enabled);
        Assert.Equal(0, PlayerPref.Dificultad);
    }

    [Fact]
    public void Niveles_se_desbloquean_con_estrellas()
    {
        var niveles = new GameObject("Niveles").AddComponent<Manager_Niveles>();
        // Each level button is an Image with a Button and a child "Bloqueado" text that marks it
        // as locked.
        Image Boton(string nombre)
        {
            var img = Imagen(nombre);
            img.gameObject.AddComponent<Button>();
            Texto("Bloqueado").transform.SetParent(img.transform);
            return img;
        }
        niveles.Nivel2 = Boton("N2"); niveles.Nivel3 = Boton("N3"); niveles.Nivel4 = Boton("N4");
        niveles.Nivel5 = Boton("N5"); niveles.Nivel6 = Boton("N6"); niveles.Nivel7 = Boton("N7");
        // With 4 stars, level 4 is expected to be open (alpha 0.9, lock text hidden, button
        // enabled) and level 5 still locked (alpha 0.5, lock text shown, button disabled).
        PlayerPref.Estrellas = 4;
        Host.Frame();

        Assert.Equal(0.9f, niveles.Nivel4.color.a);
        Assert.False(niveles.Nivel4.GetComponentInChildren<Text>().enabled);
        Assert.True(niveles.Nivel4.GetComponent<Button>().enabled);
        Assert.Equal(0.5f, niveles.Nivel5.color.a);
        Assert.True(niveles.Nivel5.GetComponentInChildren<Text>().enabled);
        Assert.False(niveles.Nivel5.GetComponent<Button>().enabled);
    }

    [Fact]
    public void Estrellas_de_cada_nivel_y_dificultad()
    {
        // These images and the text are found by name at start-up, so they must exist before the
        // frame.
        Imagen("Star4"); Imagen("Star5"); Imagen("Star6"); Imagen("estrella2"); Texto("Cantidad2");
        var nivel2 = new GameObject("Estrellas_Nivel2").AddComponent<Manager_Estrellas>();
        var dificultad = new GameObject("Dificultad").AddComponent<Estrellas_Dificultad>();
        dificultad.Estrellafacil = Imagen("Facil");
        dificultad.Estrellamedio = Imagen("Medio");
        dificultad.Estrelladificil = Imagen("Dificil");
        // With 1 star, estrella5 set and level 1 stored, the star images get an alpha of 0.8 where
        // earned and 0.2 where not. Dropping the total to 0 hides Estrella2 and shows the star
        // text.
        PlayerPref.Estrellas = 1;
        PlayerPref.estrella5 = 1;
        Precarga.Nivel = 1;
        Host.Frame();

        Assert.Equal(0.2f, nivel2.Estrella1.color.a);
        Assert.Equal(0.8f, nivel2.Estrella2.color.a);
        Assert.False(nivel2.textoestrella.enabled);
        Assert.Equal(0.8f, dificultad.Estrellamedio.color.a);
        Assert.Equal(0.2f, dificultad.Estrelladificil.color.a);

        PlayerPref.Estrellas = 0;
        Host.Frame();
        Assert.False(nivel2.Estrella2.enabled);
        Assert.True(nivel2.textoestrella.enabled);
    }

    [Fact]
    public void Paquetes_de_niveles_y_textos_en_espanol()
    {
        var paquetes = new GameObject("Paquetes").AddComponent<Movimiento_niveles>();
        paquetes.Pack1 = new GameObject("Pack1").AddComponent<Animation>();
        paquetes.Pack2 = new GameObject("Pack2").AddComponent<Animation>();
        paquetes.Bt1 = Objeto("Bt1");
        paquetes.Bt2 = Objeto("Bt2", false);
        PlayerPref.Idioma = "Espanol";
        var textos = Etiquetas(new GameObject("Textos").AddComponent<Manager_Idioma>());
        Host.Frame();

        // SegundoPack plays "Pack2" and swaps the arrow buttons. PrimerPack records
        // "Pack1_regreso" as the second clip played on Pack1 and brings Bt1 back.
        paquetes.SegundoPack();
        Assert.Equal("Pack2", paquetes.Pack2.played[0]);
        Assert.False(paquetes.Bt1.activeSelf);
        Assert.True(paquetes.Bt2.activeSelf);
        paquetes.PrimerPack();
        Assert.Equal("Pack1_regreso", paquetes.Pack1.played[1]);
        Assert.True(paquetes.Bt1.activeSelf);
        Assert.Equal("Dificultad", textos.Dificult.text);
        Assert.Equal("Bloqueado", textos.txt_N1.text);
    }
}
