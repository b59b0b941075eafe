/*
 * Shows the per-level star results on the level select screen. One instance sits on each level's
 * object and behaves according to that object's name, Estrellas_Nivel1 to Estrellas_Nivel7. Start
 * looks up that level's three star images and, from level 2 on, a lock icon and a count text.
 * Update then reads the static progress in PlayerPref every frame. A level opens once the total
 * star count reaches its threshold, and each earned star is drawn more opaque than a missing one.
 * An object with any other name keeps its Inspector references, and Update changes nothing on it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Manager_Estrellas : MonoBehaviour
{
    /// <summary>
    /// Start fills these from the level's name, overwriting any Inspector values when the name
    /// matches a level.
    /// </summary>
    public Image Estrella1;
    public Image Estrella2;
    public Image Estrella3;
    /// <summary>
    /// The icon and text shown instead of the three stars while the level is locked. Level 1 never
    /// sets them because it has no lock.
    /// </summary>
    public Image estrellacantidad;
    public Text textoestrella;

    /// <summary>
    /// Only level 1 uses this, to show the total star count. Start never looks it up, so it must be
    /// assigned in the Inspector on that object.
    /// </summary>
    public Text CTEXTESTRELLA;

    // Start is called before the first frame update
    void Start()
    {
        // Level N uses images Star(3N-2) to Star(3N); for example, level 3 finds Star7, Star8 and
        // Star9. GameObject.Find only sees active objects and returns null for a missing name.
        // GetComponent then throws, and the rest of Start is skipped.
        if (gameObject.name == "Estrellas_Nivel1")
        {
            Estrella1 = GameObject.Find("Star1").GetComponent<Image>();
            Estrella2 = GameObject.Find("Star2").GetComponent<Image>();
            Estrella3 = GameObject.Find("Star3").GetComponent<Image>();
        }

        if (gameObject.name == "Estrellas_Nivel2")
        {
            Estrella1 = GameObject.Find("Star4").GetComponent<Image>();
            Estrella2 = GameObject.Find("Star5").GetComponent<Image>();
            Estrella3 = GameObject.Find("Star6").GetComponent<Image>();

            // The lock icon and count text carry the level's own number, such as estrella2 and
            // Cantidad2 for level 2.
            estrellacantidad = GameObject.Find("estrella2").GetComponent<Image>();
            textoestrella = GameObject.Find("Cantidad2").GetComponent<Text>();

        }
        if (gameObject.name == "Estrellas_Nivel3")
        {
            Estrella1 = GameObject.Find("Star7").GetComponent<Image>();
            Estrella2 = GameObject.Find("Star8").GetComponent<Image>();
            Estrella3 = GameObject.Find("Star9").GetComponent<Image>();

            estrellacantidad = GameObject.Find("estrella3").GetComponent<Image>();
            textoestrella = GameObject.Find("Cantidad3").GetComponent<Text>();

        }

        if (gameObject.name == "Estrellas_Nivel4")
        {
            Estrella1 = GameObject.Find("Star10").GetComponent<Image>();
            Estrella2 = GameObject.Find("Star11").GetComponent<Image>();
            Estrella3 = GameObject.Find("Star12").GetComponent<Image>();

            estrellacantidad = GameObject.Find("estrella4").GetComponent<Image>();
            textoestrella = GameObject.Find("Cantidad4").GetComponent<Text>();

        }

        if (gameObject.name == "Estrellas_Nivel5")
        {
            Estrella1 = GameObject.Find("Star13").GetComponent<Image>();
            Estrella2 = GameObject.Find("Star14").GetComponent<Image>();
            Estrella3 = GameObject.Find("Star15").GetComponent<Image>();

            estrellacantidad = GameObject.Find("estrella5").GetComponent<Image>();
            textoestrella = GameObject.Find("Cantidad5").GetComponent<Text>();

        }

        if (gameObject.name == "Estrellas_Nivel6")
        {
            Estrella1 = GameObject.Find("Star16").GetComponent<Image>();
            Estrella2 = GameObject.Find("Star17").GetComponent<Image>();
            Estrella3 = GameObject.Find("Star18").GetComponent<Image>();

            estrellacantidad = GameObject.Find("estrella6").GetComponent<Image>();
            textoestrella = GameObject.Find("Cantidad6").GetComponent<Text>();

        }
        if (gameObject.name == "Estrellas_Nivel7")
        {
            Estrella1 = GameObject.Find("Star19").GetComponent<Image>();
            Estrella2 = GameObject.Find("Star20").GetComponent<Image>();
            Estrella3 = GameObject.Find("Star21").GetComponent<Image>();

            estrellacantidad = GameObject.Find("estrella7").GetComponent<Image>();
            textoestrella = GameObject.Find("Cantidad7").GetComponent<Text>();
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // Because this runs every frame, progress stored in PlayerPref while the screen is open
        // shows up without any extra call.
        if (gameObject.name == "Estrellas_Nivel1")
        {
            // Concatenating with an empty string turns the numeric total into text.
            CTEXTESTRELLA.text = "" + PlayerPref.Estrellas;
            // A star counts as earned only when its flag equals exactly 1. Any other value draws
            // it at 0.2 alpha instead of 0.8.
            if (PlayerPref.estrella1 == 1)
            {
                // White leaves the sprite's own colours unchanged, so only opacity differs between
                // an earned star (0.8) and a missing one (0.2).
                Estrella1.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrella1.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella2 == 1)
            {
                Estrella2.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrella2.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella3 == 1)
            {
                Estrella3.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrella3.color = new Color(1f, 1f, 1f, 0.2f);
            }
        }

        // The unlock thresholds on the total star count are 1, 2, 4, 8, 10 and 14 for levels 2 to
        // 7. With 5 stars, levels 2, 3 and 4 show their stars, while levels 5, 6 and 7 show the
        // lock icon and count.
        if(gameObject.name == "Estrellas_Nivel2")
        {
            if(PlayerPref.Estrellas >= 1)
            {
                Estrella1.enabled = true;
                Estrella2.enabled = true;
                Estrella3.enabled = true;
                // The star images and the lock icon and count are toggled as opposites in every
                // branch, so only one of the two groups is visible.
                estrellacantidad.enabled = false;
                textoestrella.enabled = false;

                // Level 2 reads flags estrella4 to estrella6, and each later level moves three
                // flags on, up to estrella19 to estrella21 for level 7.
                if (PlayerPref.estrella4 == 1)
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella5 == 1)
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella6 == 1)
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.2f);
                }
            }
            else
            {
                // The count text is only enabled here; this class never writes its content, so it
                // keeps whatever text it already had.
                Estrella1.enabled = false;
                Estrella2.enabled = false;
                Estrella3.enabled = false;
                estrellacantidad.enabled = true;
                textoestrella.enabled = true;
                
            }
            
        }

        if (gameObject.name == "Estrellas_Nivel3")
        {
            // Level 3 needs 2 total stars, so with exactly 1 star level 2 is open while level 3
            // stays locked.
            if (PlayerPref.Estrellas >= 2)
            {
                Estrella1.enabled = true;
                Estrella2.enabled = true;
                Estrella3.enabled = true;
                estrellacantidad.enabled = false;
                textoestrella.enabled = false;

                if (PlayerPref.estrella7 == 1)
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella8 == 1)
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella9 == 1)
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.2f);
                }
            }
            else
            {
                Estrella1.enabled = false;
                Estrella2.enabled = false;
                Estrella3.enabled = false;
                estrellacantidad.enabled = true;
                textoestrella.enabled = true;
            }

        }
        if (gameObject.name == "Estrellas_Nivel4")
        {
            // Level 4 opens at 4 total stars, two more than level 3 needs.
            if (PlayerPref.Estrellas >= 4)
            {
                Estrella1.enabled = true;
                Estrella2.enabled = true;
                Estrella3.enabled = true;
                estrellacantidad.enabled = false;
                textoestrella.enabled = false;

                // Flags estrella10 to estrella12 belong to level 4.
                if (PlayerPref.estrella10 == 1)
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella11 == 1)
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella12 == 1)
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.2f);
                }

            }
            else
            {
                Estrella1.enabled = false;
                Estrella2.enabled = false;
                Estrella3.enabled = false;
                estrellacantidad.enabled = true;
                textoestrella.enabled = true;
            }
        }

        if (gameObject.name == "Estrellas_Nivel5")
        {
            // Level 5 opens at 8 total stars.
            if (PlayerPref.Estrellas >= 8)
            {
                Estrella1.enabled = true;
                Estrella2.enabled = true;
                Estrella3.enabled = true;
                estrellacantidad.enabled = false;
                textoestrella.enabled = false;

                if (PlayerPref.estrella13 == 1)
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella14 == 1)
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella15 == 1)
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.2f);
                }
            }
            else
            {
                Estrella1.enabled = false;
                Estrella2.enabled = false;
                Estrella3.enabled = false;
                estrellacantidad.enabled = true;
                textoestrella.enabled = true;
            }
        }

        if (gameObject.name == "Estrellas_Nivel6")
        {
            // Level 6 opens at 10 total stars.
            if (PlayerPref.Estrellas >= 10)
            {
                Estrella1.enabled = true;
                Estrella2.enabled = true;
                Estrella3.enabled = true;
                estrellacantidad.enabled = false;
                textoestrella.enabled = false;

                if (PlayerPref.estrella16 == 1)
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella17 == 1)
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella18 == 1)
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.2f);
                }
            }
            else
            {
                Estrella1.enabled = false;
                Estrella2.enabled = false;
                Estrella3.enabled = false;
                estrellacantidad.enabled = true;
                textoestrella.enabled = true;
            }
        }

        if(gameObject.name == "Estrellas_Nivel7")
        {
            // Level 7 needs 14 total stars, the highest threshold here.
            if (PlayerPref.Estrellas >= 14)
            {
                Estrella1.enabled = true;
                Estrella2.enabled = true;
                Estrella3.enabled = true;
                estrellacantidad.enabled = false;
                textoestrella.enabled = false;

                if (PlayerPref.estrella19 == 1)
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella1.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella20 == 1)
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella2.color = new Color(1f, 1f, 1f, 0.2f);
                }

                if (PlayerPref.estrella21 == 1)
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.8f);
                }
                else
                {
                    Estrella3.color = new Color(1f, 1f, 1f, 0.2f);
                }
            }
            else
            {
                // Below 14 stars, level 7 stays locked and shows estrella7 and Cantidad7 in place
                // of its stars.
                Estrella1.enabled = false;
                Estrella2.enabled = false;
                Estrella3.enabled = false;
                estrellacantidad.enabled = true;
                textoestrella.enabled = true;
            }
        }
    }
}
