// Turrets shoot (IA_Armas, IA_Arma_triCanon, Ia_armas_torreta, Velocidad_bala),
// the saw rotor (Rotor, Dano_Rotor) and the boxer (Dano_Guante, dano_golpe).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArmasTests : Prueba
{
    /// <summary>
    /// Builds a weapon yawed 90 degrees, so it faces +x while the tests' enemies sit on +z and must
    /// be turned to. Its trigger sphere of radius alcance is the range, and its AudioSource is
    /// where shots are counted.
    /// </summary>
    static GameObject Arma(string nombre, float alcance = 8)
    {
        var go = new GameObject(nombre);
        go.transform.rotation = Quaternion.Euler(0, 90, 0);
        var rango = go.AddComponent<SphereCollider>();
        rango.isTrigger = true;
        rango.radius = alcance;
        go.AddComponent<AudioSource>();
        return go;
    }

    static Transform Punto(GameObject arma, string nombre)
    {
        var punto = Nivel.Hijo(nombre, arma).transform;
        // The point is one unit up and one ahead in the weapon's own frame, so the muzzle turns
        // with the weapon.
        punto.localPosition = new Vector3(0, 1, 1);
        return punto;
    }

    static GameObject Bala(int dano)
    {
        // The Rigidbody plus trigger collider let the bullet's overlaps raise trigger messages,
        // and Dano is what each hit takes off.
        var bala = Nivel.Prefab("Bala");
        bala.AddComponent<Rigidbody>();
        bala.AddComponent<SphereCollider>().isTrigger = true;
        var v = bala.AddComponent<Velocidad_bala>();
        v.speed = 30;
        v.Dano = dano;
        return bala;
    }

    [Fact]
    public void Torre_dispara_balas_que_hieren_al_enemigo()
    {
        new Nivel();
        var zombi = Nivel.Enemigo(new Vector3(0, 0, 5));
        var arma = Arma("Torre").AddComponent<IA_Armas>();
        arma.PuntoTiro = Punto(arma.gameObject, "PuntoTiro");
        arma.tiro = Bala(25);
        arma.Explosion = Nivel.Prefab("Fuego");
        arma.danog = Objeto("Danog");
        arma.DistanciaTiro = 8;
        arma.RotSpeed = 60;
        arma.TiempoDisparo = 1;
        // Thirty frames let the turret find the enemy, turn from +x until forward.z exceeds 0.9,
        // and land one hit: 100 - 25 = 75. By then that bullet's clone is gone.
        Frames(30);

        Assert.Same(zombi.Objetocoli, arma.Enemy);
        Assert.True(arma.transform.forward.z > 0.9f);
        Assert.Equal(75, zombi.Vida);
        Assert.Null(GameObject.Find("Bala(Clone)"));
        Assert.False(arma.danog.activeSelf);
        // Forty more frames give the second hit, 75 - 25 = 50.
        Frames(40);
        Assert.Equal(50, zombi.Vida);
    }

    [Fact]
    public void Tricanon_dispara_sus_tres_canones_con_un_segundo_entre_ellos()
    {
        new Nivel();
        Nivel.Enemigo(new Vector3(0, 0, 5));
        var go = Arma("Tricanon");
        var arma = go.AddComponent<IA_Arma_triCanon>();
        arma.PuntoTiro = Punto(go, "P1");
        arma.PuntoTiro2 = Punto(go, "P2");
        arma.PuntoTiro3 = Punto(go, "P3");
        arma.tiro = Nivel.Prefab("Bala");
        arma.Explosion = Nivel.Prefab("Fuego");
        arma.danog = Objeto("Danog");
        arma.DistanciaTiro = 8;
        arma.RotSpeed = 60;
        var disparos = go.GetComponent<AudioSource>().oneShots;
        // The counts 1, 2, 3, 3 after 20, 80, 140 and 200 frames mean each 60-frame window adds
        // exactly one shot until all three barrels have fired, and then firing stops.
        Frames(20);
        Assert.Single(disparos);
        Frames(60);
        Assert.Equal(2, disparos.Count);
        Frames(60);
        Assert.Equal(3, disparos.Count);
        Frames(60);
        Assert.Equal(3, disparos.Count);
    }

    [Fact]
    public void Torreta_gira_su_rotor_mientras_tiene_objetivo()
    {
        new Nivel();
        var zombi = Nivel.Enemigo(new Vector3(0, 0, 5));
        var go = Arma("Torreta");
        var arma = go.AddComponent<Ia_armas_torreta>();
        arma.PuntoTiro = Punto(go, "P1");
        arma.PuntoTiro2 = Punto(go, "P2");
        arma.Rotor_Torreta = Nivel.Hijo("Rotor", go);
        arma.tiro = Nivel.Prefab("Bala");
        arma.Par = Nivel.Prefab("Par");
        arma.Danog = Objeto("Danog");
        arma.DistanciaTiro = 8;
        arma.RotSpeed = 60;
        Frames(30);

        // While it has a target, the rotor runs at 100 and has turned away from identity, one shot
        // has sounded and a Par clone exists.
        Assert.Equal(100, arma.Velocidad_Rotacion);
        Assert.NotEqual(Quaternion.identity, arma.Rotor_Torreta.transform.localRotation);
        Assert.Single(go.GetComponent<AudioSource>().oneShots);
        Assert.NotNull(GameObject.Find("Par(Clone)"));

        // Destroying the enemy leaves the turret without a target, and five frames later the rotor
        // speed is back to 0.
        Object.Destroy(zombi.gameObject);
        Frames(5, 1f);
        Assert.Equal(0, arma.Velocidad_Rotacion);
    }

    [Fact]
    public void Sierra_gira_se_calienta_y_se_enfria()
    {
        new Nivel();
        var zombi = Nivel.Enemigo(new Vector3(0, 0, 2));
        // The huge health keeps the enemy alive, and so still a target, through the whole heating
        // run.
        zombi.Vida = 100000;
        var go = Arma("Sierra", 3);
        var rotor = go.AddComponent<Rotor>();
        rotor.Rotacion = 10;
        rotor.Distancia = 4;
        rotor.Rotor_Torreta = Nivel.Hijo("Aspas", go);
        rotor.hot = new GameObject("Calor").AddComponent<Slider>();
        // The slider clamps to maxValue, so a value of 100 means fully hot.
        rotor.hot.maxValue = 100;
        rotor.imagen = Imagen("Termometro");
        rotor.Humo = Objeto("Humo", false);
        rotor.Danog = Objeto("Danog");
        rotor.ruido = new GameObject("Ruido").AddComponent<AudioSource>();
        rotor.terminacion = new GameObject("Fin").AddComponent<AudioSource>();
        rotor.quemado = new GameObject("Quemado").AddComponent<AudioSource>();
        var hoja = rotor.Rotor_Torreta.AddComponent<BoxCollider>();
        hoja.isTrigger = true;
        // A 6 x 1 x 6 blade box reaches at least 3 units out in x and z around the rotor, which
        // covers the enemy at z = 2.
        hoja.size = new Vector3(6, 1, 6);
        var dano = rotor.Rotor_Torreta.AddComponent<Dano_Rotor>();
        dano.Dano = 30;
        // Two frames give one blade hit, 100000 - 30 = 99970, and the saw noise is playing.
        Frames(2);
        Assert.Equal(99970, zombi.Vida);
        Assert.True(rotor.ruido.isPlaying);

        // Keeping the blade on the enemy heats the saw fully. The hot value reaches 100, compared
        // to 0 decimal places, the smoke shows and the burnt sound plays.
        Frames(58, 0.5f);
        Assert.True(rotor.Calentado);
        Assert.True(rotor.Humo.activeSelf);
        Assert.True(rotor.quemado.isPlaying);
        Assert.Equal(100, rotor.hot.value, 0);

        // With the enemy gone the saw cools down, which clears Calentado and hides the smoke
        // again.
        Object.Destroy(zombi.gameObject);
        Frames(60, 0.5f);
        Assert.False(rotor.Calentado);
        Assert.False(rotor.Humo.activeSelf);
    }

    [Fact]
    public void Boxeador_golpea_al_enemigo_a_su_alcance()
    {
        new Nivel();
        var zombi = Nivel.Enemigo(new Vector3(0, 0, 3));
        var go = Arma("Boxeador", 4);
        var boxeador = go.AddComponent<Dano_Guante>();
        boxeador.Guante = go.AddComponent<Animation>();
        boxeador.PuntoTiro = Punto(go, "Punto").gameObject;
        boxeador.DistanciaTiro = 4;
        boxeador.RotSpeed = 60;
        var guante = Nivel.Hijo("Guante", go);
        guante.AddComponent<BoxCollider>().isTrigger = true;
        boxeador.mensaje = guante.AddComponent<dano_golpe>();
        boxeador.mensaje.Dano = 20;
        boxeador.mensaje.Golpe = guante.AddComponent<AudioSource>();
        // After 30 frames the boxer targets the enemy's GameObject and has played the Golpe clip.
        // The enemy still has 100, because the glove, at the boxer's origin, is 3 units away from
        // it.
        Frames(30);
        Assert.Same(zombi.gameObject, boxeador.Enemy);
        Assert.Equal("Golpe", boxeador.Guante.played[0]);
        Assert.Equal(100, zombi.Vida);

        // The punch clip moves the glove onto the enemy.
        guante.transform.localPosition = new Vector3(0, 1, 3);
        // With the glove's trigger now on the enemy, two frames land one punch, 100 - 20 = 80, and
        // the hit sound plays.
        Frames(2);
        Assert.Equal(80, zombi.Vida);
        Assert.True(boxeador.mensaje.Golpe.isPlaying);
    }
}
