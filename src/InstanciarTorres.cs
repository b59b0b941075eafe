/*
 * Drives the confirm and cancel buttons for a tower that already exists as a spawned clone in the
 * scene. One of the Buscar methods must run first to find that clone by its exact name and cache
 * its Mover. MandaInstanciar then asks the cached Mover to place the tower, and MandaCancelar asks
 * it to destroy itself. Both paths clear the cached reference, hide this object, set
 * SpawnerArmas.Bandera to false and turn armas, mina, bomba and espina back on.
 */
using UnityEngine;

public class InstanciarTorres : MonoBehaviour
{
    /// <summary>
    /// Each slot holds the pending clone found by its matching Buscar method. A non-null slot is
    /// what MandaInstanciar and MandaCancelar act on, and both set it back to null afterwards.
    /// </summary>
    public Mover Inst;
    public Mover InstCanon;
    public Mover InstTritorre;
    public Mover InstTorreta;
    public Mover InstRotor;
    public Mover InstBoxeador;

    /// <summary>
    /// These objects are re-enabled after every confirm or cancel, and this class never disables
    /// them.
    /// </summary>
    public GameObject armas;
    public GameObject espina;
    public GameObject mina;
    public GameObject bomba;

    /// <summary>
    /// Unity appends "(Clone)" to instantiated objects, so the search only matches a spawned copy
    /// and not the prefab. If no active object has that name, Find returns null and GetComponent
    /// throws a NullReferenceException. If several clones share the name, Find returns one of them.
    /// </summary>
    public void Buscar()
    {
        Inst = GameObject.Find("Tower_n2_Editor_reno(Clone)").GetComponent<Mover>();
    }

    public void Buscarcanon()
    {
        InstCanon = GameObject.Find("Canon_Editor(Clone)").GetComponent<Mover>();
    }

    public void Buscartritorre()
    {
        InstTritorre = GameObject.Find("Torre_2_Editor(Clone)").GetComponent<Mover>();
    }

    public void Buscartorreta()
    {
        InstTorreta = GameObject.Find("Torreta_Editor(Clone)").GetComponent<Mover>();
    }

    public void BuscarRotor()
    {
        InstRotor = GameObject.Find("Rotor_Editor(Clone)").GetComponent<Mover>();
    }
    public void BuscarBoxeador()
    {
        InstBoxeador = GameObject.Find("Boxeador_Editor(Clone)").GetComponent<Mover>();

    }

    /// <summary>
    /// The six checks are separate ifs rather than else-if, so every slot that is set and has
    /// puedeInstanciar true is placed in the same call. If no slot qualifies, nothing runs and this
    /// panel stays active.
    /// </summary>
    public void MandaInstanciar()
    {
        if (Inst != null && Inst.puedeInstanciar == true)
        {
            // Only the Inst and InstBoxeador paths set Manager_Tutorial.Spawneo; placing any of
            // the other four towers leaves it unchanged.
            Manager_Tutorial.Spawneo = true;
            armas.SetActive(true);
            Inst.InstanciarTorre1();
            // Clearing the slot makes a second press do nothing until Buscar runs again, so the
            // same clone is not placed twice.
            Inst = null;
            // Deactivating this object does not stop the method: the remaining lines and the later
            // checks still run in this call.
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
            SpawnerArmas.Bandera = false;


        }

        if (InstCanon != null && InstCanon.puedeInstanciar == true)
        {
            armas.SetActive(true);
            InstCanon.InstanciarTorre1();
            InstCanon = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }

        if (InstTritorre != null && InstTritorre.puedeInstanciar == true)
        {
            armas.SetActive(true);
            InstTritorre.InstanciarTorre1();
            InstTritorre = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }
        if (InstTorreta != null && InstTorreta.puedeInstanciar == true)
        {
            armas.SetActive(true);
            InstTorreta.InstanciarTorre1();
            InstTorreta = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }
        if (InstRotor != null && InstRotor.puedeInstanciar == true)
        {
            armas.SetActive(true);
            InstRotor.InstanciarTorre1();
            InstRotor = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }
        if (InstBoxeador != null && InstBoxeador.puedeInstanciar == true)
        {
            armas.SetActive(true);
            Manager_Tutorial.Spawneo = true;
            InstBoxeador.InstanciarTorre1();
            InstBoxeador = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }

    }

    /// <summary>
    /// Unlike MandaInstanciar, cancelling ignores puedeInstanciar, so any found clone is destroyed.
    /// It also never sets Manager_Tutorial.Spawneo. The slot order differs from MandaInstanciar,
    /// which matters only when several slots are set at once.
    /// </summary>
    public void MandaCancelar()
    {
        if (Inst != null)
        {
            armas.SetActive(true);
            Inst.Destruir();
            Inst = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }

        if (InstRotor != null)
        {
            armas.SetActive(true);
            InstRotor.Destruir();
            InstRotor = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }

        if (InstCanon != null)
        {
            armas.SetActive(true);
            InstCanon.Destruir();
            InstCanon = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }

        if (InstTritorre != null)
        {
            armas.SetActive(true);
            InstTritorre.Destruir();
            InstTritorre = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }
        if (InstTorreta != null)
        {
            armas.SetActive(true);
            InstTorreta.Destruir();
            InstTorreta = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }
        if (InstBoxeador != null)
        {
            armas.SetActive(true);
            InstBoxeador.Destruir();
            InstBoxeador = null;
            gameObject.SetActive(false);
            SpawnerArmas.Bandera = false;
            mina.SetActive(true);
            bomba.SetActive(true);
            espina.SetActive(true);
        }
    }
}
