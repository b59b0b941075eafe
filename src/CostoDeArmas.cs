/*
 * Sets every tower and upgrade price from the difficulty level at start. It publishes buy prices
 * to static fields on Mover, upgrade prices to static fields on MejorarTorre, and six buy prices
 * as "$ " labels. Only difficulties 1, 2 and 3 have price tables; any other value leaves the
 * Inspector values in place and publishes those. ActualizarDatos repeats the publishing step
 * without reading the difficulty, so it passes on whatever the fields currently hold.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class CostoDeArmas : MonoBehaviour {

//1
    public int PrecioTowerBasico;
    public int PrecioActualizarBasiconivel2;
//2
    public int PrecioTowerCanon;
//3
    public int PrecioTritorre;
    /// <summary>
    /// First and second Tritorre upgrade prices, published as MejorarTorre.TritorreActualizacion
    /// and TritorreActualizacion2.
    /// </summary>
    public int PrecioActualizacionTritorre;
    public int PrecioActualizacionTritorre2;
//4
    public int Precio_Torreta;
//5
    public int RotorNavaja;
    /// <summary>
    /// RotorNavaja is the rotor's buy price; these two upgrade prices go to
    /// MejorarTorre.RotorActualizacion1 and RotorActualizacion2.
    /// </summary>
    public int ActualizacionNavaja2;
    public int ActualizacionNavaja3;

    //---
    public int PrecioBoxeador;

    /// <summary>
    /// Shop labels, in order: basic, cannon, Tritorre, Torreta, rotor and boxer; upgrade prices get
    /// no label.
    /// </summary>
    public Text Preio1;
    public Text Preio2;
    public Text Preio3;
    public Text Preio4;
    public Text Preio5;
    public Text Preio6;


    void Start()
    {

        // Separate ifs mean at most one table applies. On difficulty 3 the rotor line becomes 300
        // to buy, then 450 and 1000 for its two upgrades.
        if (PlayerPref.Dificultad == 1)
        {
            //1
            PrecioTowerBasico = 50;
            PrecioBoxeador = 40;
            RotorNavaja = 200;
            ActualizacionNavaja2 = 300;
            ActualizacionNavaja3 = 540;

            PrecioActualizarBasiconivel2 = 70;
            PrecioTowerCanon = 200;
            PrecioTritorre = 300;
            PrecioActualizacionTritorre = 350;
            PrecioActualizacionTritorre2 = 400;
            Precio_Torreta = 500;
        }
        if (PlayerPref.Dificultad == 2)
        {

            PrecioTowerBasico = 52;
            PrecioBoxeador = 43;
            RotorNavaja = 250;
            ActualizacionNavaja2 = 340;
            ActualizacionNavaja3 = 580;

            PrecioActualizarBasiconivel2 = 75;
            PrecioTowerCanon = 210;
            PrecioTritorre = 310;
            PrecioActualizacionTritorre = 355;
            PrecioActualizacionTritorre2 = 405;
            Precio_Torreta = 550;
        }
        if (PlayerPref.Dificultad == 3)
        {

            PrecioTowerBasico = 65;
            PrecioBoxeador = 54;

            PrecioActualizarBasiconivel2 = 115;
            RotorNavaja = 300;
            ActualizacionNavaja2 = 450;
            ActualizacionNavaja3 = 1000;
            PrecioTowerCanon = 345;
            PrecioTritorre = 400;
            PrecioActualizacionTritorre = 480;
            PrecioActualizacionTritorre2 = 560;
            Precio_Torreta = 780;
        }

        // Mover and MejorarTorre see the difficulty's prices only after this Start has run; before
        // that their statics hold whatever they had.
        Mover.Tower1_basico = PrecioTowerBasico;
        Mover.PrecioBoxedor = PrecioBoxeador;

        Mover.PrecioRotor = RotorNavaja;
        MejorarTorre.RotorActualizacion1 = ActualizacionNavaja2;
       MejorarTorre.RotorActualizacion2 = ActualizacionNavaja3;

        // Each label is "$ " plus the number, so the basic tower on difficulty 2 shows "$ 52".
        Preio1.text = "$ " + PrecioTowerBasico;
        Preio2.text = "$ " + PrecioTowerCanon;
        Preio3.text = "$ " + PrecioTritorre;
        Preio4.text = "$ " + Precio_Torreta;
        Preio5.text = "$ " + RotorNavaja;
        Preio6.text = "$ " + PrecioBoxeador;

        Mover.Tower2_canon = PrecioTowerCanon;

        MejorarTorre.CTBN2 = PrecioActualizarBasiconivel2;

        Mover.Tritorre_n1 = PrecioTritorre;
        Mover.Torreta_precio = Precio_Torreta;
        MejorarTorre.TritorreActualizacion = PrecioActualizacionTritorre;
        MejorarTorre.TritorreActualizacion2= PrecioActualizacionTritorre2;


    }

    /// <summary>
    /// Re-publishes the current field values and labels exactly as the end of Start does, without
    /// consulting PlayerPref.Dificultad, so edited fields reach Mover, MejorarTorre and the labels
    /// unchanged.
    /// </summary>
    void ActualizarDatos()
    {
        //1

        Mover.Tower1_basico = PrecioTowerBasico;
        Mover.PrecioBoxedor = PrecioBoxeador;

        Mover.PrecioRotor = RotorNavaja;
        MejorarTorre.RotorActualizacion1 = ActualizacionNavaja2;
        MejorarTorre.RotorActualizacion2 = ActualizacionNavaja3;

        Preio1.text = "$ " + PrecioTowerBasico;
        Preio2.text = "$ " + PrecioTowerCanon;
        Preio3.text = "$ " + PrecioTritorre;
        Preio4.text = "$ " + Precio_Torreta;
        Preio5.text = "$ " + RotorNavaja;
        Preio6.text = "$ " + PrecioBoxeador;
        //2

        Mover.Tower2_canon = PrecioTowerCanon;
        //3
        MejorarTorre.CTBN2 = PrecioActualizarBasiconivel2;
        //4
        Mover.Tritorre_n1 = PrecioTritorre;
        Mover.Torreta_precio = Precio_Torreta;
        MejorarTorre.TritorreActualizacion = PrecioActualizacionTritorre;
        MejorarTorre.TritorreActualizacion2 = PrecioActualizacionTritorre2;
    }


}
