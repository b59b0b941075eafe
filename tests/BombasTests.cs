// Bombs, mines and spikes (Spawn_Bombas, Mover_bomba, Dano_mina, Espinas).
using UnityEngine;
using Xunit;

/// <summary>
/// Tests of bomb, mine and spike placement. Each test calls Escena first, so the prefabs, ground
/// tiles and spawn point exist before any touch is simulated.
/// </summary>
public class BombasTests : Prueba
{
    Nivel nivel;

    /// <summary>
    /// Builds two ground tiles that are ten units wide. The PuedeColocar tile spans x from -10 to 0
    /// and the NoPuedeColocar tile spans x from 0 to 10. Touches at x = -5 and x = 5 therefore land
    /// on different tags. Bombs start from a point ten units above the origin.
    /// </summary>
    void Escena()
    {
        nivel = new Nivel();
        Nivel.Suelo("PuedeColocar", new Vector3(-5, 0, 5));
        Nivel.Suelo("NoPuedeColocar", new Vector3(5, 0, 5));
        nivel.bombas.Spawn.position = new Vector3(0, 10, 0);
        nivel.bombas.time_us = 1;
        var explosion = Nivel.Prefab("Explosion");

        var bomba = Nivel.Prefab("Bomba");
        // The Rigidbody and the trigger sphere of radius 2 let the bomb register contacts while
        // Mover_bomba moves it at speed 20. The Explosion prefab handed to it is the one later
        // found as "Explosion(Clone)".
        bomba.AddComponent<Rigidbody>();
        bomba.AddComponent<SphereCollider>().isTrigger = true;
        bomba.GetComponent<SphereCollider>().radius = 2;
        var mover = bomba.AddComponent<Mover_bomba>();
        mover.speed = 20;
        mover.Explosion = explosion;
        nivel.bombas.Bomba = bomba;

        var mina = Nivel.Prefab("Mina");
        // The mine's trigger box is four units tall, so the enemy's child capsule overlaps it once
        // the enemy stands at the mine's x and z.
        mina.AddComponent<BoxCollider>().isTrigger = true;
        mina.GetComponent<BoxCollider>().size = new Vector3(1, 4, 1);
        // Mines and bombs share one explosion prefab, so either one produces an object named
        // "Explosion(Clone)".
        mina.AddComponent<Dano_mina>().explo = explosion;
        nivel.bombas.mina = mina;

        var espina = Nivel.Prefab("Espina");
        espina.AddComponent<BoxCollider>().isTrigger = true;
        espina.GetComponent<BoxCollider>().size = new Vector3(1, 4, 1);
        espina.AddComponent<Espinas>();
        nivel.bombas.espina = espina;
        // One frame runs before any test acts, so the components added above get their first
        // update.
        Host.Frame();
    }

    /// <summary>
    /// Converts a ground point to the screen position the camera sees, touches there, and runs one
    /// frame so the touch is handled before the caller asserts.
    /// </summary>
    void Tocar(Vector3 punto)
    {
        Host.Touch(nivel.Pantalla(punto));
        Host.Frame();
    }

    [Fact]
    public void Bomba_lanzada_al_punto_tocado_explota_y_se_repone()
    {
        Escena();
        // The first call to Instans hides armas and MinaBt and sets the static BombasInstans. The
        // second call, at the end of the test, expects both to show again.
        nivel.bombas.Instans();
        Assert.False(nivel.armas.activeSelf);
        Assert.False(nivel.bombas.MinaBt.activeSelf);
        Assert.True(Spawn_Bombas.BombasInstans);

        // A touch on the NoPuedeColocar tile throws a bomb and takes the count from 5 to 4. The
        // label keeps showing "4" until the bomb has exploded.
        Tocar(new Vector3(5, 0.5f, 5));
        var bomba = GameObject.Find("Bomba(Clone)");
        Assert.NotNull(bomba);
        Assert.Equal(4, nivel.bombas.cantidad);
        Frames(60);
        Assert.Equal("4", nivel.bombas.text.text);
        // Assert.False on a GameObject uses Unity's overloaded bool, which is false once the
        // object has been destroyed.
        Assert.False(bomba);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
        // The test expects the bomb shake to be the camera's second played clip (index 1).
        Assert.Equal("Animacion_camara_bomba", nivel.camara.GetComponent<Animation>().played[1]);
        Assert.Equal(1, Handheld.vibrations);

        // Ten one-second frames are enough for the count to come back to 5.
        Frames(10, 1f);
        Assert.Equal(5, nivel.bombas.cantidad);
        nivel.bombas.Instans();
        Assert.True(nivel.armas.activeSelf);
        Assert.True(nivel.bombas.MinaBt.activeSelf);
    }

    [Fact]
    public void Sin_bombas_no_se_lanza_ninguna()
    {
        Escena();
        // With a count of zero, the touch that would throw a bomb creates none.
        nivel.bombas.cantidad = 0;
        nivel.bombas.Instans();
        Tocar(new Vector3(5, 0.5f, 5));

        Assert.Null(GameObject.Find("Bomba(Clone)"));
    }

    [Fact]
    public void Mina_se_pone_en_NoPuedeColocar_explota_y_se_repone()
    {
        Escena();
        // Mine mode hides the bomb button. Mines may only go on the NoPuedeColocar tile, so the
        // touch at x = -5 lays nothing.
        nivel.bombas.INstans_Mina();
        Assert.False(nivel.bombas.Bombabt.activeSelf);
        Tocar(new Vector3(-5, 0.5f, 5));
        Assert.Null(GameObject.Find("Mina(Clone)"));

        Tocar(new Vector3(5, 0.5f, 5));
        var mina = GameObject.Find("Mina(Clone)");
        // The mine takes the touched x and z but is raised to y = 2.
        Assert.Equal(new Vector3(5, 2, 5), mina.transform.position);
        Assert.Equal(4, nivel.bombas.CantidadMina);
        // A touch within the cooldown lays no second mine, nor spikes below.
        Tocar(new Vector3(8, 0.5f, 8));
        Assert.Equal(4, nivel.bombas.CantidadMina);

        // An enemy at the mine's spot triggers it within two frames. The mine is destroyed and an
        // explosion appears, and six one-second frames restore the stock to 5.
        Nivel.Enemigo(new Vector3(5, 0, 5));
        Frames(2);
        Assert.False(mina);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
        Frames(6, 1f);
        Assert.Equal(5, nivel.bombas.CantidadMina);
    }

    [Fact]
    public void Espinas_hieren_cada_cuatro_decimas_y_se_gastan()
    {
        Escena();
        // Spike mode works like mine mode: one spike per touch within the cooldown, and the stock
        // drops to 4.
        nivel.bombas.Instans_Espina();
        Tocar(new Vector3(5, 0.5f, 5));
        var espina = GameObject.Find("Espina(Clone)");
        Assert.Equal(4, nivel.bombas.cantidadespinas);
        Tocar(new Vector3(8, 0.5f, 8));
        Assert.Equal(4, nivel.bombas.cantidadespinas);

        // With 1000 life, ten frames of a tenth of a second are expected to leave 990. Six more
        // seconds use the spike up. The range on the remaining life allows for where the damage
        // ticks fall relative to the frame steps.
        var zombi = Nivel.Enemigo(new Vector3(5, 0, 5), vida: 1000);
        Frames(2);
        Frames(10, 0.1f);
        Assert.Equal(990, zombi.Vida);
        Frames(60, 0.1f);
        Assert.False(espina);
        Assert.InRange(zombi.Vida, 935, 945);
        // Eleven one-second frames bring the spike stock back to 5.
        Frames(11, 1f);
        Assert.Equal(5, nivel.bombas.cantidadespinas);
    }
}
