// Rewarded video and ads (Anuncio, C_Publicidad, Paravervideo, Enlace, MandarObjetos,
// Reintentos.RecojioIntentos and CanceloVideo).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AnunciosTests : Prueba
{
    Anuncio anuncio;
    Enlace enlace;
    C_Publicidad panel;

    void Menu()
    {
        new GameObject("PlayerPref").AddComponent<PlayerPref>();
        anuncio = new GameObject("Publicidad").AddComponent<Anuncio>();
        Host.Load("Menu");
        enlace = new GameObject("Enlace").AddComponent<Enlace>();
        enlace.PanelGracias = Objeto("Gracias", false);
        enlace.PanelPublicidad = Objeto("Panel_publicidad", false);
        var go = new GameObject("C_Publicidad");
        // AddComponent awakens a component at once on an active object, so the AudioSource is
        // added first to be in place when C_Publicidad wakes.
        go.AddComponent<AudioSource>();
        panel = go.AddComponent<C_Publicidad>();
        // The panel and the Enlace share the same thanks and ad GameObjects, so the test can act
        // through the panel and assert through the Enlace.
        panel.p_publicidad = enlace.PanelPublicidad;
        panel.gracias = enlace.PanelGracias;
        panel.sorry = Objeto("Sorry", false);
        panel.p_menu = new GameObject("Canvas").AddComponent<Canvas>();
        panel.wach = new GameObject("Ver").AddComponent<Button>();
        panel.Watch = Texto("Texto_ver");
    }

    [Fact]
    public void Video_recompensado_da_cinco_intentos()
    {
        Menu();
        // Starting from 0 makes the later 5 exactly the reward, with nothing carried over.
        PlayerPref.intentos = 0;
        // After 70 frames the banner is up but no video is offered yet, so the watch button must
        // show the wait text and stay disabled.
        Frames(70);
        Assert.True(anuncio.Banner.Showing);
        Assert.Equal("Please Wait...", panel.Watch.text);
        Assert.False(panel.wach.interactable);

        // Opening the ad panel hides the menu canvas. One frame later the button has the video and
        // switches to its ready text.
        panel.Panel_publicida();
        Host.Frame();
        Assert.True(panel.p_publicidad.activeSelf);
        Assert.False(panel.p_menu.enabled);
        Assert.Equal("Watch Video", panel.Watch.text);
        Assert.True(panel.wach.interactable);

        // Watching swaps the ad panel for the thanks panel and uses up the loaded video, so
        // VideoListo is false again.
        panel.Vervideo();
        Assert.True(enlace.PanelGracias.activeSelf);
        Assert.False(enlace.PanelPublicidad.activeSelf);
        Assert.False(anuncio.VideoListo);

        // Accepting gives 0 + 5 = 5 in both the static counter and the saved Intentos key, then
        // brings the menu canvas back.
        panel.Accept();
        Assert.Equal(5, PlayerPref.intentos);
        Assert.Equal(5, PlayerPrefs.GetInt("Intentos"));
        Assert.True(panel.p_menu.enabled);
        Assert.False(enlace.PanelGracias.activeSelf);
    }

    [Fact]
    public void Boton_del_video_en_espanol_espera_la_carga()
    {
        anuncio = new GameObject("Publicidad").AddComponent<Anuncio>();
        var ver = new GameObject("Ver").AddComponent<Paravervideo>();
        ver.wach = ver.gameObject.AddComponent<Button>();
        ver.Watch = Texto("Texto_ver");
        // This test creates no PlayerPref object, so the Spanish texts rest on the static field
        // alone.
        PlayerPref.Idioma = "Espanol";
        Frames(70);
        Assert.Equal("Espera porfavor...", ver.Watch.text);
        Assert.False(ver.wach.interactable);

        // Loading the video by hand and running one frame is enough for the button to switch to
        // its ready text and become clickable.
        anuncio.CargarVideo();
        Host.Frame();
        Assert.Equal("Ver Video", ver.Watch.text);
        Assert.True(ver.wach.interactable);
    }

    [Fact]
    public void Nivel_entrega_sus_paneles_y_el_video_devuelve_intentos()
    {
        anuncio = new GameObject("Publicidad").AddComponent<Anuncio>();
        var mandar = new GameObject("Mandar").AddComponent<MandarObjetos>();
        mandar.Pantalla_VideoReward = Objeto("Gracias", false);
        mandar.PanelPublicidad = Objeto("Boton_publicidad");
        mandar.UImenu = new GameObject("UI").AddComponent<Canvas>();
        var reintentos = new GameObject("Reintentos").AddComponent<Reintentos>();
        reintentos.Reintentar = Objeto("Reintentar");
        reintentos.Regresar = Objeto("Regresar");
        // Reintentos gets the very panels that MandarObjetos holds, so what Anuncio does to those
        // panels shows up on reintentos.
        reintentos.BotonPublicidad = mandar.PanelPublicidad;
        reintentos.Gracias = mandar.Pantalla_VideoReward;
        reintentos.PanelPerdedor = Objeto("Perdedor", false);
        reintentos.Sorry = Objeto("Sorry");
        PlayerPref.intentos = 0;
        Frames(100);
        // After 100 frames Anuncio holds the same canvas as MandarObjetos, so the level has handed
        // its objects over.
        Assert.Same(mandar.UImenu, anuncio.UImenu);

        anuncio.CargarVideo();
        anuncio.VideoRecompensa();
        Assert.True(reintentos.Gracias.activeSelf);
        Assert.False(reintentos.BotonPublicidad.activeSelf);

        // Collecting gives 0 + 5 = 5 attempts and swaps the thanks panel for the loser panel.
        reintentos.RecojioIntentos();
        Assert.Equal(5, PlayerPref.intentos);
        Assert.False(reintentos.Gracias.activeSelf);
        Assert.True(reintentos.PanelPerdedor.activeSelf);

        // Cancelling hides the sorry panel, which was created active.
        reintentos.CanceloVideo();
        Assert.False(reintentos.Sorry.activeSelf);
    }
}
