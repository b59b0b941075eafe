// Attempts come back with time (RegeneraIntentos).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntentosTests : Prueba
{
    [Fact]
    public void Intentos_vuelven_con_el_tiempo_hasta_cinco()
    {
        PlayerPref.intentos = 3;
        var reloj = new GameObject("Reloj").AddComponent<RegeneraIntentos>();
        reloj.tiempo = Texto("Tiempo");

        Frames(3, 1f);
        Assert.Equal("1 : 59", reloj.tiempo.text);

        // Two minutes and a second: the clock runs out once and gives one attempt back.
        Frames(120, 1f);
        Assert.Equal(4, PlayerPref.intentos);
        Assert.StartsWith("3 : ", reloj.tiempo.text);

        // The next clock starts from suma (three) minutes and its seconds run down from 60 again
        // before the first minute goes, so it lasts four; at 5 attempts it stops.
        Frames(240, 1f);
        Assert.Equal(5, PlayerPref.intentos);
        string parado = reloj.tiempo.text;
        Frames(300, 1f);
        Assert.Equal(5, PlayerPref.intentos);
        Assert.Equal(parado, reloj.tiempo.text);
    }
}
