// Small effects (FPSHUD, CambiaColor, Rotaciones, Rotate, MOver_Objeto, seguircamara,
// cancelaranimacion, ArmasActivas).
using UnityEngine;
using Xunit;

/// <summary>
/// Checks small visual components by stepping frames and reading the state they leave behind.
/// </summary>
public class EfectosTests : Prueba
{
    [Fact]
    public void Contador_de_fps_muestra_la_frecuencia()
    {
        // FPSHUD is expected to label "60.0 FPS" in green, so the default frame step used by
        // Frames must correspond to sixty frames per second.
        new GameObject("FPS").AddComponent<FPSHUD>();
        Frames(60);

        Assert.Contains("60.0 FPS", GUI.labels);
        Assert.Equal(Color.green, GUI.color);
    }

    [Fact]
    public void Destello_de_dano_se_apaga_y_se_oculta()
    {
        var go = new GameObject("Dano");
        var textura = go.AddComponent<GUITexture>();
        var color = go.AddComponent<CambiaColor>();

        // The "activado" message starts the flash, and after one frame the texture holds
        // flashColor. Sixty frames of 0.05 s, three seconds in all, fade the alpha below 0.01 and
        // deactivate the object.
        go.SendMessage("activado");
        Host.Frame();
        Assert.Equal(color.flashColor, textura.color);
        Frames(60, 0.05f);
        Assert.True(textura.color.a < 0.01f);
        Assert.False(go.activeSelf);
    }

    [Fact]
    public void Objetos_giran_oscilan_y_miran_a_la_camara()
    {
        var rota = new GameObject("Rota").AddComponent<Rotaciones>();
        var gira = new GameObject("Gira").AddComponent<DynamicShadowProjector.Sample.Rotate>();
        // MOver_Objeto swings between Punto (y = 1) and mpunto (y = -1) with timerUsuario 0.5. The
        // loop below expects the swing to stay between about 0 and 0.5 in y.
        var mueve = new GameObject("Mueve").AddComponent<MOver_Objeto>();
        mueve.Punto = new Vector3(0, 1, 0);
        mueve.mpunto = new Vector3(0, -1, 0);
        mueve.timerUsuario = 0.5f;
        // seguircamara finds this object by its exact name, the same one Nivel gives the level
        // camera. Placed at x = 10, it makes the watcher face +x.
        var camara = new GameObject("CamaraPlayer (1)");
        camara.transform.position = new Vector3(10, 0, 0);
        var mira = new GameObject("Mira").AddComponent<seguircamara>();
        mira.RotSpeed = 100;
        // After one second in tenths, the Rotaciones object's forward has turned 50 degrees about
        // x. The Rotate sample and the camera watcher both face +x.
        Frames(10, 0.1f);
        Assert.Equal(Quaternion.Euler(50, 0, 0) * Vector3.forward, rota.transform.forward);
        Assert.Equal(Vector3.right, gira.transform.forward);
        Assert.Equal(Vector3.right, mira.transform.forward);

        // Uneven frames: the swing keeps its length and does not drift from its start.
        float alto = 0, bajo = 0;
        // The frame steps run 0.1 s, 0.03 s, 0.03 s, repeating, so any drift from
        // frame-length-dependent motion would push the peaks outside the asserted ranges.
        for (int i = 0; i < 200; i++)
        {
            Host.Frame(i % 3 == 0 ? 0.1f : 0.03f);
            alto = System.Math.Max(alto, mueve.transform.position.y);
            bajo = System.Math.Min(bajo, mueve.transform.position.y);
        }
        Assert.InRange(alto, 0.4f, 0.6f);
        Assert.InRange(bajo, -0.1f, 0.1f);
    }

    [Fact]
    public void Animacion_a_los_ocho_decimos_y_armas_activas()
    {
        var go = new GameObject("Flecha");
        var animacion = go.AddComponent<Animation>();
        // cancelaranimacion plays "arribaabajo" between 0.7 s and 0.9 s: none after seven tenths,
        // one after nine.
        go.AddComponent<cancelaranimacion>();
        Frames(7, 0.1f);
        Assert.Empty(animacion.played);
        Frames(2, 0.1f);
        Assert.Equal("arribaabajo", animacion.played[0]);

        new GameObject("Armas").AddComponent<ArmasActivas>();
        // Two Activas calls and one Desactiva call leave the static counter Ar_AC at 1, so each
        // call adds or takes one.
        ArmasActivas.Activas();
        ArmasActivas.Activas();
        ArmasActivas.Desactiva();
        Assert.Equal(1, ArmasActivas.Ar_AC);
    }
}
