/*
 * Sets the opacity of three difficulty stars for the selected level, every frame. Precarga.Nivel
 * picks a level, and each level reads three of the PlayerPref.estrella flags in order: easy,
 * medium and hard. A flag of 1 shows its star at 0.8 alpha, and any other value dims it to 0.2.
 * Because the check repeats each frame, the icons follow changes to the level or the flags at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Estrellas_Dificultad : MonoBehaviour
{

    /// <summary>
    /// The three star icons for easy, medium and hard, assigned in the Inspector; only their alpha
    /// is changed.
    /// </summary>
    public Image Estrellafacil;
    public Image Estrellamedio;
    public Image Estrelladificil;

    void Start()
    {
    }

    /// <summary>
    /// Recomputed each frame. A Nivel outside 0 to 6 matches no block, so the stars keep whatever
    /// colors they last had.
    /// </summary>
    void Update()
    {
        // Level n uses flags 3n+1, 3n+2 and 3n+3; for level 0 these are estrella1, estrella2 and
        // estrella3.
        if (Precarga.Nivel== 0)
        {
            // Only the value 1 counts as cleared; 0 or any other number dims the star.
            if (PlayerPref.estrella1 == 1)
            {
                // The color stays white, and only the alpha changes, so the sprite's own colors
                // show through at near full strength.
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                // An uncleared star stays visible but faint at 0.2 alpha.
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella2 == 1)
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella3 == 1)
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.2f);
            }
        }

        // Level 1 reads flags 4, 5 and 6 (3·1+1 to 3·1+3).
        if (Precarga.Nivel == 1)
        {
            if (PlayerPref.estrella4 == 1)
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella5 == 1)
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella6 == 1)
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.2f);
            }
        }

        // Level 2 reads flags 7, 8 and 9.
        if (Precarga.Nivel == 2)
        {
            if (PlayerPref.estrella7 == 1)
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella8 == 1)
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella9 == 1)
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.2f);
            }
        }

        // Level 3 reads flags 10, 11 and 12.
        if (Precarga.Nivel == 3)
        {
            if (PlayerPref.estrella10 == 1)
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella11 == 1)
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella12 == 1)
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.2f);
            }
        }

        // Level 4 reads flags 13, 14 and 15.
        if (Precarga.Nivel == 4)
        {
            if (PlayerPref.estrella13 == 1)
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella14 == 1)
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella15 == 1)
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.2f);
            }
        }


        // Level 5 reads flags 16, 17 and 18.
        if (Precarga.Nivel == 5)
        {
            if (PlayerPref.estrella16 == 1)
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella17 == 1)
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella18 == 1)
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.2f);
            }
        }


        // Level 6 reads flags 19, 20 and 21, the last level handled.
        if (Precarga.Nivel == 6)
        {
            if (PlayerPref.estrella19 == 1)
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellafacil.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella20 == 1)
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrellamedio.color = new Color(1f, 1f, 1f, 0.2f);
            }

            if (PlayerPref.estrella21 == 1)
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.8f);
            }
            else
            {
                Estrelladificil.color = new Color(1f, 1f, 1f, 0.2f);
            }
        }
    }
}
