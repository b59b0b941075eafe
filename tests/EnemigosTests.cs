// The enemy's path (IA_WayPoints, SumaEstado), its damage and death (IA_Enemigo,
// barravida, Moneda, RankView) and an enemy reaching the player (IA_Enemigo, Vida_PLayer).
using UnityEngine;
using Xunit;

/// <summary>
/// Tests enemy movement along waypoints, damage to enemies and to the player, and what a death pays
/// out.
/// </summary>
public class EnemigosTests : Prueba
{
    [Fact]
    public void Enemigo_que_llega_al_jugador_le_quita_vida()
    {
        // Dificultad is set before the level is built so that the level is created at difficulty
        // 3.
        PlayerPref.Dificultad = 3;
        var nivel = new Nivel();
        nivel.jugador.tiempo = 0.5f;
        // The enemy starts at z = 30 and moves at speed 10. It enters the player's trigger box at
        // z 39 to 41 and is removed there. The player loses DanoPLayer (10) of 100 and the damage
        // texture shows flashColor.
        var zombi = Nivel.Enemigo(new Vector3(0, 0, 30), velocidad: 10);
        Frames(60);

        Assert.False(zombi);
        Assert.Equal(90, nivel.jugador.Vida);
        Assert.Equal(nivel.jugador.flashColor, nivel.jugador.danio.color);
        Assert.Equal(1, SpawnEnemigo.Contador);

        // With 10 life left, one more enemy brings life to 0. The static muerto flag is set, the
        // death menu shows and the level UI is hidden.
        nivel.jugador.Vida = 10;
        Nivel.Enemigo(new Vector3(0, 0, 30), velocidad: 10);
        Frames(60);
        Assert.Equal(0, nivel.jugador.Vida);
        Assert.True(Vida_PLayer.muerto);
        Assert.True(nivel.jugador.Menu_Muerte.activeSelf);
        Assert.False(nivel.ui.activeSelf);
    }

    [Fact]
    public void Enemigo_sigue_el_camino_de_punto_en_punto()
    {
        var nivel = new Nivel();
        // The waypoint is moved to (0, 1, 10) and given a trigger. Its SumaEstado hands an enemy
        // that enters it the next point at x = 20, which the enemy then heads toward.
        nivel.ways.position = new Vector3(0, 1, 10);
        nivel.ways.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        var siguiente = new GameObject("Ways_B").transform;
        siguiente.position = new Vector3(20, 1, 10);
        nivel.ways.gameObject.AddComponent<SumaEstado>().Siguiente = siguiente;
        var zombi = Nivel.Enemigo(Vector3.zero, velocidad: 5);
        Frames(240);

        Assert.Same(siguiente, zombi.GetComponent<IA_WayPoints>().Way);
        Assert.True(zombi.transform.position.x > 5);
    }

    [Fact]
    public void Bifurcacion_manda_por_una_u_otra_rama()
    {
        new Nivel();
        // A fork with two branches sits at the origin. Enemies spawned there start inside its
        // trigger, so each is sent down Rama1 or Rama2.
        var fork = new GameObject("Way_Doble");
        fork.AddComponent<BoxCollider>().isTrigger = true;
        var suma = fork.AddComponent<SumaEstado>();
        suma.Siguiente = new GameObject("Rama1").transform;
        suma.SiguienteOpc = new GameObject("Rama2").transform;
        // A fixed seed makes the twelve random choices repeatable, so the test can expect both
        // branches to be taken.
        Random.InitState(7);
        Host.Frame();
        var ramas = new System.Collections.Generic.HashSet<string>();
        for (int i = 0; i < 12; i++)
        {
            var zombi = Nivel.Enemigo(Vector3.zero);
            Frames(2);
            ramas.Add(zombi.GetComponent<IA_WayPoints>().Way.name);
        }

        Assert.Equal(new[] { "Rama1", "Rama2" }, new System.Collections.Generic.SortedSet<string>(ramas));
    }

    [Fact]
    public void Enemigo_herido_muere_y_paga()
    {
        new Nivel();
        var zombi = Nivel.Enemigo(Vector3.zero);
        Host.Frame();
        // Damage is sent by message. 40 leaves 60 of the default 100, and 60 more kills the enemy.
        // Death pays Dinero (10), adds 1.5 experience and 1 score, and bumps the ZD and Contador
        // counters.
        zombi.SendMessage("Dano", 40);
        Assert.Equal(60, zombi.Vida);

        zombi.SendMessage("Dano", 60);
        Host.Frame();
        Assert.False(zombi);
        Assert.Equal(10, Manager_UI.dinero);
        Assert.Equal(1.5f, PlayerPref.Experiencia);
        Assert.Equal(1, PlayerPref.score);
        Assert.Equal(1, SpawnEnemigo.ZD);
        Assert.Equal(1, SpawnEnemigo.Contador);
    }

    [Fact]
    public void Zombi_Dead_cae_con_su_animacion()
    {
        new Nivel();
        // An enemy tagged "Dead" is not removed at once when it dies. Its collider object is
        // turned off, its speed is set to 0 and one of three death flags is set on its Animator.
        // It is gone after two one-second frames.
        var prefab = Nivel.Zombi(tag: "Dead");
        Nivel.Hijo("Modelo", prefab).AddComponent<Animator>();
        var zombi = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity).GetComponent<IA_Enemigo>();
        Host.Frame();

        zombi.SendMessage("Dano", 100);
        Host.Frame();
        Assert.True(zombi);
        Assert.False(zombi.Objetocoli);
        Assert.Equal(0, zombi.Parar.velocidad);
        var anim = zombi.GetComponentInChildren<Animator>();
        Assert.True(anim.GetBool("Muerto") || anim.GetBool("Muerto1") || anim.GetBool("Muerto2"));
        Frames(2, 1f);
        Assert.False(zombi);
    }

    [Fact]
    public void Robot_muestra_su_vida_humea_y_deja_una_moneda()
    {
        var nivel = new Nivel();
        // The "Robot" tag also gives the child collider the tag "Robot", as Zombi sets it up.
        var prefab = Nivel.Zombi(tag: "Robot");
        var ia = prefab.GetComponent<IA_Enemigo>();
        ia.Humo = Nivel.Hijo("Humo", prefab);
        ia.Humo.SetActive(false);
        ia.Explosion = Nivel.Prefab("Explosion");
        ia.Moneda = Nivel.Prefab("Moneda");
        ia.Moneda.AddComponent<Moneda>();
        ia.LugarMoneda = prefab.transform;
        var barraPrefab = Nivel.Hijo("Barra", prefab).AddComponent<barravida>();
        ia.Barravida.AddListener(barraPrefab.pdateBarra);
        var robot = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity).GetComponent<IA_Enemigo>();
        var barra = robot.GetComponentInChildren<barravida>();
        var rango = Nivel.Hijo("Rango", robot.gameObject).AddComponent<RankView>();
        PlayerPref.Maxvalue = 100;
        PlayerPref.Experiencia = 25;
        Host.Frame();
        // The robot starts with 4900 life, not the 100 passed to Zombi. The rank bar scale is
        // Experiencia / Maxvalue, 25 / 100 = 0.25.
        Assert.Equal(4900, robot.Vida);
        Assert.Equal(0.25f, rango.transform.localScale.x);

        // 4000 damage leaves 900, a bar of 900/4900. 410 more leaves 490, exactly 0.1 of 4900, and
        // the smoke comes on at that point. 490 more kills the robot.
        robot.SendMessage("Dano", 4000);
        Assert.Equal(900f / 4900, barra.transform.localScale.x, 4);
        Assert.False(robot.Humo.activeSelf);
        robot.SendMessage("Dano", 410);
        Assert.Equal(0.1f, barra.transform.localScale.x, 4);
        Assert.True(robot.Humo.activeSelf);
        robot.SendMessage("Dano", 490);
        Host.Frame();

        Assert.Empty(Host.Errors);
        Assert.Equal(1, barraPrefab.transform.localScale.x);
        Assert.False(robot);
        // A robot death gives 6.5 experience and 2 more score than the earlier kill's 1, plus a
        // vibration and the camera shake as the first clip. The coin it drops adds 5 money and
        // disappears within six seconds.
        Assert.Equal(6.5f, PlayerPref.Experiencia - 25);
        Assert.Equal(3, PlayerPref.score);
        Assert.Equal(1, Handheld.vibrations);
        Assert.Equal("Animacion_camara_bomba", nivel.camara.GetComponent<Animation>().played[0]);
        var moneda = GameObject.Find("Moneda(Clone)");
        Assert.NotNull(moneda);
        int dinero = Manager_UI.dinero;
        Frames(6, 1f);
        Assert.Equal(dinero + 5, Manager_UI.dinero);
        Assert.False(moneda);
    }
}
