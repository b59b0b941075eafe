// The robot's blast (IA_ROBOT, DanioExplosionRobot) and the turrets' disabled state.
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the robot's energy charge and blast. Escena adds a PlayerPref so the tower-disable
/// countdown runs, spawns the robot 20 units out and places a tower with a hidden damage marker.
/// Cargar steps the robot until it is ready to fire and then charges it. The blast is expected to
/// disable the towers for a time that depends on the difficulty. An explosion landing on the robot
/// while it charges is expected to interrupt it and take 50 off its life.
/// </summary>
public class RobotTests : Prueba
{
    IA_ROBOT robot;
    IA_Armas torre;

    void Escena()
    {
        new GameObject("PlayerPref").AddComponent<PlayerPref>();
        new Nivel();
        var prefab = Nivel.Zombi(tag: "Robot");
        prefab.AddComponent<Animator>();
        prefab.AddComponent<AudioSource>();
        var ia = prefab.AddComponent<IA_ROBOT>();
        ia.Sonidos = prefab.GetComponent<AudioSource>();
        ia.Energia = Nivel.Hijo("Energia", prefab);
        ia.Energia.SetActive(false);
        robot = Object.Instantiate(prefab, new Vector3(0, 0, 20), Quaternion.identity).GetComponent<IA_ROBOT>();
        torre = new GameObject("Torre").AddComponent<IA_Armas>();
        torre.danog = Objeto("Danog", false);
        Host.Frame();
    }

    void Cargar()
    {
        // A fixed seed makes the alternating Paso and Pasot steps reach the firing state the same
        // way on every run; 100 steps is a cap.
        Random.InitState(3);
        for (int i = 0; i < 100 && !robot.Animaciones.GetBool("Disparar"); i++)
        {
            if (i % 2 == 0) robot.Paso(); else robot.Pasot();
        }
        robot.CargarEnergia();
    }

    [Fact]
    public void Descarga_del_robot_apaga_las_torres_segun_la_dificultad()
    {
        PlayerPref.Dificultad = 2;
        Escena();
        Cargar();
        Assert.True(robot.Animaciones.GetBool("Disparar"));
        Assert.False(robot.Ways.enabled);
        Assert.True(robot.Energia.activeSelf);

        robot.ExplosionEnergia();
        // At difficulty 2 the blast sets 20 seconds of disable. That is still on after 0.9 s and
        // after 19.9 s, and off with the marker hidden at 21.9 s.
        Assert.Equal(20, PlayerPref.TimeDisabled);
        Frames(3, 0.3f);
        Assert.True(PlayerPref.Dano_Robot);
        Assert.True(torre.danog.activeSelf);
        Frames(19, 1f);
        Assert.True(PlayerPref.Dano_Robot);
        Frames(2, 1f);
        Assert.False(PlayerPref.Dano_Robot);
        Assert.False(torre.danog.activeSelf);
    }

    [Fact]
    public void Explosion_sobre_el_robot_interrumpe_la_carga()
    {
        PlayerPref.Dificultad = 3;
        Escena();
        Cargar();
        var explosion = new GameObject("Explosion");
        explosion.transform.position = robot.transform.position;
        // A trigger sphere with DanioExplosionRobot, placed on the robot, is expected to hit it on
        // the next frame.
        explosion.AddComponent<SphereCollider>().isTrigger = true;
        explosion.AddComponent<DanioExplosionRobot>().Dano = 50;
        Host.Frame();

        // The hit cancels the charge: Interrumpido is set, Disparar is cleared, waypoint movement
        // resumes and the energy effect hides. The explosion object is gone a frame later.
        Assert.True(robot.Animaciones.GetBool("Interrumpido"));
        Assert.False(robot.Animaciones.GetBool("Disparar"));
        Assert.True(robot.Ways.enabled);
        Assert.False(robot.Energia.activeSelf);
        Assert.Equal(4900, robot.GetComponent<IA_Enemigo>().Vida);
        Host.Frame();
        Assert.False(explosion);
    }
}
