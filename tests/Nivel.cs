// Builds what a level scene holds in common, as the Inspector would set it: the ad manager, the
// UI with the bomb spawner, the camera that selects towers, the player's trigger, the enemy
// spawner, the path's end and the price table. Prefabs are kept out of the scene.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Used by the tests to stand up one level and to make enemy, ground and prefab objects.
/// </summary>
public class Nivel
{
    public Anuncio anuncio;
    public GameObject ui, armas, aceptarCancelar;
    public Spawn_Bombas bombas;
    public SeleccionTorre seleccion;
    public Camera camara;
    public Vida_PLayer jugador;
    public SpawnEnemigo spawn;
    public CostoDeArmas costo;
    public Transform ways;

    /// <summary>
    /// The ad manager is created before Host.Load and everything else after it. The scene name
    /// defaults to "Nivel_1".
    /// </summary>
    public Nivel(string escena = "Nivel_1")
    {
        anuncio = new GameObject("Publicidad").AddComponent<Anuncio>();
        Host.Load(escena);
        ui = new GameObject("UI");
        armas = Hijo("ManagerArmas", ui);
        aceptarCancelar = Hijo("AceptarCancelar", ui);
        aceptarCancelar.SetActive(false);

        // The camera sits 20 units up, rotated 90 degrees about x, so it looks straight down on
        // the ground. Its name is the one seguircamara finds.
        var cam = new GameObject("CamaraPlayer (1)") { tag = "MainCamera" };
        cam.transform.position = new Vector3(0, 20, 0);
        cam.transform.rotation = Quaternion.Euler(90, 0, 0);
        camara = cam.AddComponent<Camera>();
        cam.AddComponent<Animation>();
        seleccion = cam.AddComponent<SeleccionTorre>();
        seleccion.MenuMj = Hijo("MenuMejora", ui);
        seleccion.Colli = Hijo("Colli", ui);
        Hijo("Imagen_torre", seleccion.MenuMj).AddComponent<Image>();
        seleccion.Text_Nivel = Texto("Text_Nivel", seleccion.MenuMj);
        seleccion.Text_P_Vender = Texto("Text_P_Vender", seleccion.MenuMj);
        seleccion.Text_P_Actualizar = Texto("Text_P_Actualizar", seleccion.MenuMj);
        seleccion.BotonMejorar = Hijo("BotonMejorar", seleccion.MenuMj).AddComponent<Button>();
        seleccion.armas = armas;
        seleccion.Particulas_Actualizar = Prefab("Particulas");
        // Upgrade and destroy effects share one particles prefab.
        seleccion.Particulas_Destruir = seleccion.Particulas_Actualizar;

        // The bomb spawner sits on the UI object, and its buttons and counters are children of it.
        // The tower selection is passed to it as barramejora.
        bombas = ui.AddComponent<Spawn_Bombas>();
        bombas.MinaBt = Hijo("MinaBt", ui);
        bombas.Bombabt = Hijo("Bombabt", ui);
        bombas.Espinabt = Hijo("Espinabt", ui);
        bombas.text = Texto("Bombas", ui);
        bombas.Text_Mina = Texto("Minas", ui);
        bombas.Text_espina = Texto("Espinas", ui);
        bombas.barramejora = seleccion;
        bombas.Spawn = new GameObject("SpawnBombas").transform;

        // The player trigger is 10 by 4 by 2 and centred at z = 40. It covers x from -5 to 5 and z
        // from 39 to 41, across the line an enemy walks from z = 30 toward the waypoint at z = 50.
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(0, 1, 40);
        player.AddComponent<BoxCollider>().isTrigger = true;
        player.GetComponent<BoxCollider>().size = new Vector3(10, 4, 2);
        jugador = player.AddComponent<Vida_PLayer>();
        jugador.Vida = 100;
        jugador.danio = player.AddComponent<GUITexture>();
        jugador.Menu_Muerte = new GameObject("Menu_Muerte");
        jugador.Menu_Muerte.SetActive(false);

        ways = new GameObject("Ways").transform;
        ways.position = new Vector3(0, 1, 50);

        var go = new GameObject("Spawn");
        go.transform.position = new Vector3(0, 1, 0);
        go.AddComponent<AudioSource>();
        spawn = go.AddComponent<SpawnEnemigo>();
        spawn.Boton_Play = Hijo("Boton_Play", ui);
        spawn.Boton_Acelerar = Hijo("Boton_Acelerar", ui);
        spawn.Boton_Acelerar.AddComponent<Image>();
        spawn.P_PAUSE = new GameObject("P_PAUSE");
        spawn.P_PAUSE.SetActive(false);
        spawn.Peligro = new GameObject("Peligro");
        spawn.panel_Win = new GameObject("Panel_Win");
        Hijo("Nivel_Desbloqueado", spawn.panel_Win).AddComponent<Image>().enabled = false;
        Texto("Niveles_Desbloqueados", spawn.panel_Win).enabled = false;
        spawn.textoestrella = Texto("Estrella_ganada", spawn.panel_Win);
        spawn.textoestrella.enabled = false;
        spawn.panel_Win.SetActive(false);
        spawn.Panel_Advertencia = new UnityEvent();

        // The price object stays inactive while its labels are assigned. CostoDeArmas therefore
        // starts only once all six are set.
        var precios = new GameObject("CostoArmas");
        precios.SetActive(false);
        costo = precios.AddComponent<CostoDeArmas>();
        costo.Preio1 = Texto("Precio1"); costo.Preio2 = Texto("Precio2"); costo.Preio3 = Texto("Precio3");
        costo.Preio4 = Texto("Precio4"); costo.Preio5 = Texto("Precio5"); costo.Preio6 = Texto("Precio6");
        precios.SetActive(true);
    }

    /// <summary>A zombie prefab: a root with a Rigidbody and the scripts, and a child capsule "EnemyCol".</summary>
    public static GameObject Zombi(int vida = 100, int dinero = 10, float velocidad = 0, string tag = "Untagged")
    {
        // Host.Prefab keeps the root out of the scene. The child collider is tagged "Robot" only
        // for robots and "Enemigo" otherwise.
        var raiz = Host.Prefab(new GameObject("Zombie") { tag = tag });
        var col = new GameObject("EnemyCol") { tag = tag == "Robot" ? "Robot" : "Enemigo" };
        col.transform.SetParent(raiz.transform);
        col.transform.localPosition = new Vector3(0, 1, 0);
        col.AddComponent<CapsuleCollider>();
        raiz.AddComponent<Rigidbody>();
        var ia = raiz.AddComponent<IA_Enemigo>();
        // Life and its maximum start equal. DanoPLayer of 10 is what the player loses per enemy
        // that reaches them.
        ia.Vida = vida;
        ia.maxvida = vida;
        ia.Dinero = dinero;
        ia.DanoPLayer = 10;
        ia.Barravida = new UnityEvent();
        var camino = raiz.AddComponent<IA_WayPoints>();
        camino.velocidad = velocidad;
        camino.Vel_Rotacion = 5;
        return raiz;
    }

    /// <summary>A ground tile, 10 x 10, tagged PuedeColocar or NoPuedeColocar.</summary>
    public static void Suelo(string tag, Vector3 centro)
    {
        var suelo = new GameObject(tag) { tag = tag };
        suelo.transform.position = centro;
        suelo.AddComponent<BoxCollider>().size = new Vector3(10, 1, 10);
    }

    /// <summary>A zombie copied from its prefab into the scene, as a spawner would.</summary>
    public static IA_Enemigo Enemigo(Vector3 donde, float velocidad = 0, int vida = 100, string tag = "Untagged") =>
        Object.Instantiate(Zombi(vida, 10, velocidad, tag), donde, Quaternion.identity).GetComponent<IA_Enemigo>();

    /// <summary>A prefab with nothing in it, for particles and explosions.</summary>
    public static GameObject Prefab(string nombre) => Host.Prefab(new GameObject(nombre));

    public static GameObject Hijo(string nombre, GameObject padre)
    {
        var go = new GameObject(nombre);
        // Passing false keeps the child's local position at zero under its parent.
        go.transform.SetParent(padre.transform, false);
        return go;
    }

    static Text Texto(string nombre, GameObject padre = null)
    {
        var go = new GameObject(nombre);
        // A null parent leaves the label at the scene root.
        if (padre != null) go.transform.SetParent(padre.transform);
        return go.AddComponent<Text>();
    }

    /// <summary>The screen point that the main camera sees at a spot on the ground (y = 0).</summary>
    public Vector2 Pantalla(Vector3 suelo)
    {
        Vector3 local = Quaternion.Inverse(camara.transform.rotation) * (suelo - camara.transform.position);
        // The variable first holds the half-angle in radians, then its tangent.
        float tan = Mathf.Deg2Rad * camara.fieldOfView / 2f;
        tan = (float)System.Math.Tan(tan);
        float aspect = (float)Screen.width / Screen.height;
        return new Vector2((local.x / local.z / (tan * aspect) + 1f) * Screen.width / 2f, (local.y / local.z / tan + 1f) * Screen.height / 2f);
    }
}
