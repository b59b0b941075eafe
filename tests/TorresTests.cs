// Buying and placing a tower (SpawnerArmas, Mover, InstanciarTorres),
// selecting, upgrading and selling it (SeleccionTorre, MejorarTorre), and the tutorial that
// follows those steps (Manager_Tutorial).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks buying, placing, selecting, upgrading and selling a tower, collecting a coin, and the
/// tutorial that follows those steps. Escena lays a placeable tile and a non-placeable tile and
/// builds a two-step upgrade chain. It also builds the ghost that the shop spawns, with a downward
/// ray child, and wires the shop, the accept and cancel panel and the bomb buttons together.
/// Arrastrar drags the ghost to a ground point with the mouse, and Tocar taps a point and steps two
/// frames. Money starts each test at 200, and the expected balances trace each purchase, upgrade,
/// sale or coin from there.
/// </summary>
public class TorresTests : Prueba
{
    Nivel nivel;
    SpawnerArmas tienda;
    InstanciarTorres aceptar;
    GameObject torre, torreNivel2;

    void Escena()
    {
        PlayerPref.Dificultad = 1;
        nivel = new Nivel();
        // PuedeColocar is centred at x 2.5 and NoPuedeColocar at x 12.5. The corner test puts the
        // edge between them at x 7.5.
        Nivel.Suelo("PuedeColocar", new Vector3(2.5f, 0, 2.5f));
        Nivel.Suelo("NoPuedeColocar", new Vector3(12.5f, 0, 2.5f));
        torreNivel2 = Torre("Torre_nivel2", null);
        torre = Torre("Torre_basica", torreNivel2);

        var editor = Nivel.Prefab("Tower_n2_Editor_reno");
        editor.tag = "Tower_1";
        editor.AddComponent<BoxCollider>().isTrigger = true;
        // The ghost's tall trigger box lets it overlap a tower already standing on the same spot.
        // The Rigidbody is needed for Unity to raise trigger events between the two.
        editor.GetComponent<BoxCollider>().size = new Vector3(1, 4, 1);
        editor.AddComponent<Rigidbody>();
        Nivel.Hijo("Marca", editor).AddComponent<Image>();
        var mover = editor.AddComponent<Mover>();
        mover.PL = Nivel.Hijo("PL", editor);
        // PL sits 1.1 below the ghost and is turned 90 degrees about X, so its forward axis points
        // straight down at the ground.
        mover.PL.transform.localPosition = new Vector3(0, -1.1f, 0);
        mover.PL.transform.localRotation = Quaternion.Euler(90, 0, 0);
        mover.Tower = torre;
        mover.particulas = Nivel.Prefab("Particulas");

        tienda = new GameObject("Tienda").AddComponent<SpawnerArmas>();
        tienda.TorreBasica = editor;
        tienda.ManagerArmas = nivel.armas;
        tienda.AceptarCancelar = nivel.aceptarCancelar;
        aceptar = nivel.aceptarCancelar.AddComponent<InstanciarTorres>();
        tienda.inst = aceptar;
        aceptar.armas = nivel.armas;
        tienda.mina = aceptar.mina = nivel.bombas.MinaBt;
        tienda.bomba = aceptar.bomba = nivel.bombas.Bombabt;
        tienda.espina = aceptar.espina = nivel.bombas.Espinabt;
        Host.Frame();
        // Money is set after the first frame, so 200 is the balance the tests buy from.
        Manager_UI.dinero = 200;
    }

    /// <summary>
    /// Builds a tower prefab tagged Tower_1 with a raised box for touch hits. Its MejorarTorre
    /// points at the next tower in the chain, and null means no further upgrade.
    /// </summary>
    GameObject Torre(string nombre, GameObject siguiente)
    {
        var prefab = Nivel.Prefab(nombre);
        prefab.tag = "Tower_1";
        var caja = prefab.AddComponent<BoxCollider>();
        caja.center = new Vector3(0, 1, 0);
        var mejora = prefab.AddComponent<MejorarTorre>();
        mejora.Opciones = Nivel.Hijo("Opciones", prefab);
        mejora.TorreNivel2 = siguiente;
        return prefab;
    }

    void Arrastrar(Vector3 suelo)
    {
        Host.Mouse(true, nivel.Pantalla(suelo));
        aceptar.Inst.mover();
        Host.Mouse(false, Vector3.zero);
        Host.Frame();
    }

    void Tocar(Vector3 punto)
    {
        Host.Touch(nivel.Pantalla(punto));
        Host.Frame();
        Host.Frame();
    }

    [Fact]
    public void Comprar_y_colocar_una_torre()
    {
        Escena();
        tienda.InstanciarTorreBasica();
        Assert.False(nivel.armas.activeSelf);
        Assert.True(nivel.aceptarCancelar.activeSelf);
        Assert.False(nivel.bombas.Bombabt.activeSelf);
        Host.Frame();
        var mover = aceptar.Inst;
        Assert.True(mover.puedeInstanciar);
        Assert.Equal(2f, mover.img.color.g);

        // Dropped over (12, 0.5, 2), the ghost ends at (12, 2, 2) on the non-placeable tile. It
        // cannot be placed, its mark turns red, and MandaInstanciar leaves it in place.
        Arrastrar(new Vector3(12, 0.5f, 2));
        Assert.Equal(new Vector3(12, 2, 2), mover.transform.position);
        Assert.False(mover.puedeInstanciar);
        Assert.Equal(1f, mover.img.color.r);
        aceptar.MandaInstanciar();
        Assert.True(mover);

        // On the placeable tile the tower is built for 50, from 200 to 150. The ghost is removed,
        // the shop and bomb buttons come back and Manager_Tutorial.Spawneo is set.
        Arrastrar(new Vector3(2, 0.5f, 2));
        aceptar.MandaInstanciar();
        Host.Frame();
        Assert.False(mover);
        Assert.NotNull(GameObject.Find("Torre_basica(Clone)"));
        Assert.Equal(150, Manager_UI.dinero);
        Assert.True(nivel.armas.activeSelf);
        Assert.False(nivel.aceptarCancelar.activeSelf);
        Assert.True(nivel.bombas.Bombabt.activeSelf);
        Assert.True(Manager_Tutorial.Spawneo);

        // A second tower over the first one is refused; cancelling removes it.
        tienda.InstanciarTorreBasica();
        Host.Frame();
        Arrastrar(new Vector3(2, 0.5f, 2));
        Assert.False(aceptar.Inst.puedeInstanciar);
        var segunda = aceptar.Inst;
        aceptar.MandaCancelar();
        Host.Frame();
        Assert.False(segunda);
        // Cancelling removes the refused ghost without charging, so money stays at 150.
        Assert.Equal(150, Manager_UI.dinero);
        Assert.True(nivel.armas.activeSelf);
    }

    [Fact]
    public void Canon_con_una_esquina_fuera_del_suelo_valido_no_se_coloca()
    {
        Escena();
        var editor = Nivel.Prefab("Canon_Editor");
        editor.tag = "Canon";
        Nivel.Hijo("Marca", editor).AddComponent<Image>();
        var mover = editor.AddComponent<Mover>();
        // Rayo makes a downward ray at a local offset. The canon gets one at its centre and three
        // at corners offset by 1 on X and Z, and each ray has to land on placeable ground.
        GameObject Rayo(string nombre, float x, float z)
        {
            var pl = Nivel.Hijo(nombre, editor);
            pl.transform.localPosition = new Vector3(x, -1.1f, z);
            pl.transform.localRotation = Quaternion.Euler(90, 0, 0);
            return pl;
        }
        mover.PL = Rayo("PL", 0, 0);
        mover.PL2 = Rayo("PL2", 1, 1);
        mover.PL3 = Rayo("PL3", 1, -1);
        mover.PL4 = Rayo("PL4", -1, 1);
        tienda.TowerCanon_1 = editor;
        tienda.InstanciarTowercanon();
        Host.Frame();
        var canon = aceptar.InstCanon;

        // The centre lies on PuedeColocar (up to x 7.5) and two corners on NoPuedeColocar.
        canon.transform.position = new Vector3(7, 2, 2);
        // At x 7 the centre and PL4 (x 6) fall on placeable ground, but PL2 and PL3 at x 8 fall
        // past the 7.5 edge, so the canon is refused.
        Host.Frame();
        Assert.False(canon.puedeInstanciar);
        // At x 2 all four rays land between x 1 and x 3, inside the placeable tile, so the canon
        // may be placed.
        canon.transform.position = new Vector3(2, 2, 2);
        Host.Frame();
        Assert.True(canon.puedeInstanciar);
    }

    [Fact]
    public void Seleccionar_mejorar_y_vender_una_torre()
    {
        Escena();
        Object.Instantiate(torre, new Vector3(2, 0.5f, 2), Quaternion.identity);
        Host.Frame();

        // Tapping the tower opens its menu with " Level 1", an upgrade cost of 70 and a sale value
        // of 30, and hides the shop.
        Tocar(new Vector3(2, 0, 2));
        Assert.True(nivel.seleccion.MenuMj.activeSelf);
        Assert.Equal(" Level 1", nivel.seleccion.Text_Nivel.text);
        Assert.Equal("$ -70", nivel.seleccion.Text_P_Actualizar.text);
        Assert.Equal("$ +30", nivel.seleccion.Text_P_Vender.text);
        Assert.True(nivel.seleccion.BotonMejorar.interactable);
        Assert.False(nivel.armas.activeSelf);

        // After the upgrade delay, 200 - 70 = 130 and the basic tower is replaced by Torre_nivel2.
        nivel.seleccion.TimeMejorar();
        Frames(15);
        Assert.Equal(130, Manager_UI.dinero);
        Assert.Null(GameObject.Find("Torre_basica(Clone)"));
        Assert.NotNull(GameObject.Find("Torre_nivel2(Clone)"));
        Assert.False(nivel.seleccion.MenuMj.activeSelf);

        Tocar(new Vector3(2, 0, 2));
        Assert.True(nivel.seleccion.MenuMj.activeSelf);
        // Selling the upgraded tower returns 30, taking money from 130 to 160, and removes it.
        nivel.seleccion.TimeVender();
        Frames(15);
        Assert.Equal(160, Manager_UI.dinero);
        Assert.Null(GameObject.Find("Torre_nivel2(Clone)"));
    }

    [Fact]
    public void Tocar_el_suelo_cierra_el_panel_y_tocar_una_moneda_la_cobra()
    {
        Escena();
        PlayerPref.Idioma = "Espanol";
        // With 10 in hand, less than the 70 upgrade cost, the upgrade button is expected to be
        // off. The level label follows the Spanish setting as " Nivel 1".
        Manager_UI.dinero = 10;
        Object.Instantiate(torre, new Vector3(2, 0.5f, 2), Quaternion.identity);
        var moneda = new GameObject("Moneda") { tag = "Moneda" };
        moneda.transform.position = new Vector3(-2, 1, -2);
        moneda.AddComponent<BoxCollider>();
        moneda.AddComponent<Moneda>();
        Host.Frame();

        Tocar(new Vector3(2, 0, 2));
        Assert.Equal(" Nivel 1", nivel.seleccion.Text_Nivel.text);
        Assert.False(nivel.seleccion.BotonMejorar.interactable);
        // Tapping empty ground at (4, 0, 4) closes the tower menu and brings the shop back.
        Tocar(new Vector3(4, 0, 4));
        Assert.False(nivel.seleccion.MenuMj.activeSelf);
        Assert.True(nivel.armas.activeSelf);

        // Tapping the coin adds 5, from 10 to 15, and destroys it.
        Tocar(new Vector3(-2, 0, -2));
        Assert.Equal(15, Manager_UI.dinero);
        Assert.False(moneda);
    }

    [Fact]
    public void Tutorial_se_muestra_una_vez_y_sigue_los_pasos()
    {
        Escena();
        // The tutorial is built inactive and switched on only after all its arrows are set, so its
        // start-up finds them.
        var go = Objeto("Tutorial", false);
        var tuto = go.AddComponent<Manager_Tutorial>();
        tuto.Panel_tuto = Objeto("Panel_tuto", false);
        tuto.flecha_seleccion = Objeto("flecha_seleccion");
        tuto.flecha_recorrido = Objeto("flecha_recorrido", false);
        tuto.flecha_Spawne = Objeto("flecha_Spawne", false);
        tuto.flecha_bomba = Objeto("flecha_bomba", false);
        tuto.flecha_tbomba = Objeto("flecha_tbomba", false);
        tuto.flecha_mina = Objeto("flecha_mina", false);
        tuto.flecha_ponmina = Objeto("flecha_ponmina", false);
        tuto.flecha_play = Objeto("flecha_play");
        go.SetActive(true);
        Host.Frame();
        // The first run shows the tutorial panel and saves Tutorial as 1.
        Assert.True(tuto.Panel_tuto.activeSelf);
        Assert.Equal(1, PlayerPref.Tutorial);

        // Each action is expected to move the tutorial on one step, hiding the current arrow and
        // showing the next: buying a tower, placing it, two bomb uses, a mine and starting a wave.
        tienda.InstanciarTorreBasica();
        Host.Frame();
        Assert.False(tuto.flecha_seleccion.activeSelf);
        Host.Frame();
        Assert.False(tuto.flecha_recorrido.activeSelf);
        Assert.True(tuto.flecha_Spawne.activeSelf);
        aceptar.MandaInstanciar();
        Host.Frame();
        Assert.False(tuto.flecha_Spawne.activeSelf);
        Assert.True(tuto.flecha_bomba.activeSelf);
        nivel.bombas.Instans();
        Host.Frame();
        Assert.True(tuto.flecha_tbomba.activeSelf);
        nivel.bombas.Instans();
        nivel.bombas.INstans_Mina();
        Host.Frame();
        Assert.True(tuto.flecha_ponmina.activeSelf);
        nivel.spawn.ApruebaOla();
        Host.Frame();
        Assert.False(tuto.flecha_play.activeSelf);

        // A second tutorial started after Tutorial is set to 1 keeps its panel hidden, so the
        // tutorial shows only once.
        var otra = Objeto("Tutorial2", false).AddComponent<Manager_Tutorial>();
        otra.Panel_tuto = Objeto("Panel_tuto2");
        otra.gameObject.SetActive(true);
        Host.Frame();
        Assert.False(otra.Panel_tuto.activeSelf);
    }
}
