/*
 * Drives many HUD widgets from one script: every instance checks its own GameObject name or tag
 * each frame and updates only the widget that matches. The static fields vida, dinero and rondas
 * hold game state shared with other scripts; MejorarTorre and Mover add to and subtract from
 * dinero directly. Shop buttons tagged BT1 to BT6 compare dinero with the static prices in Mover
 * and are gated by PlayerPref.rango. Labels pick Spanish or English text from PlayerPref.Idioma.
 */
using UnityEngine;
using UnityEngine.UI;

public class Manager_UI : MonoBehaviour
{


	/// <summary>
	/// Shared by every instance; the Corazon branch starts its warning blink once this is 15 or
	/// less.
	/// </summary>
	public  static int vida;
	/// <summary>
	/// Shared money balance; each instance's Start sets it to 200, so it is 200 after a scene
	/// starts.
	/// </summary>
	public static int dinero;
    public int Dinero_Ususrio;
	public static int rondas;
	public static int Score;
	public int valuemax;

	public static int Rang;

	private Text  text;
	public Button bt;
	private Image img;
	private Slider Experiencia;

    private float fade = 8;

	public float timer = 2;



    public static float DataExperiencia;

    public SpawnEnemigo DatoRonda;

    private CostoDeArmas PrecioArmas;



	// Use this for initialization
	void Start ()
    {
        // Widgets without a Text component leave this null, so the name-based branches work only
        // on objects that have one. The button branches fetch the child Text instead.
        text = GetComponent<Text>();

		dinero = 200;
        
        if(this.gameObject.name =="Rondas")
        {
       // Only the Rondas widget looks up the spawner, because only its Update branch reads
       // DatoRonda.RondaTerminada.
       DatoRonda = GameObject.Find("Spawn").GetComponent<SpawnEnemigo>(); 
        }
        // In the Menu scene PrecioArmas stays null, and the BT2 to BT6 branches read prices from
        // it.
        if (Application.loadedLevelName != "Menu")
        {
            PrecioArmas = GameObject.Find("CostoArmas").GetComponent<CostoDeArmas>();
        }

  
    }
	
	// Update is called once per frame
	void Update () 
    {
       
        if (this.gameObject.name == "Vida")
        {
            text.text = "" + vida;
        }

		if(this.gameObject.name == "Intentos")
		{
			if(PlayerPref.Idioma == "Espanol")
			{
				text.text = "Intentos : " + PlayerPref.intentos;
			}
			else
			{
				text.text = "Attempts : "  +PlayerPref.intentos ;
			}
	
		}


        if(this.gameObject.name == "Dinero")
        {
			text.text = "" + dinero; 
			// Counts down and wraps back to 2. This timer is a per-instance field, so it is
			// separate from the one the Corazon widget uses.
			timer -= Time.deltaTime;

			if(timer <=0)
			{
				timer = 2;
			}

        }

        if (this.gameObject.name == "Rondas")
        {
			if(PlayerPref.Idioma == "Espanol")
			{
				text.text = "Oleada " + rondas + "/" + DatoRonda.RondaTerminada;
			}
			else
			{
				text.text = "Wave " + rondas + "/" +DatoRonda.RondaTerminada;
			}
        }

		// BT1 has no rank gate and shows no price; it only dims and disables when money is short.
		if (this.gameObject.tag == "BT1")
		{
			// Components are fetched again every frame for each button object rather than cached
			// in Start.
			bt = GetComponent<Button>();
			img = GetComponent<Image>();
			text = GetComponentInChildren<Text>();

			if(dinero >= Mover.Tower1_basico)
			{

				bt.interactable =true;
				// Alpha 0.8 marks an affordable item and 0.1 an unaffordable one. The unlock
				// message uses 0.8 so it stays readable.
				text.color = new Color(1,1,1,0.8f);
			}
			else
			{
				text.color = new Color(1,1,1,0.1f);

				bt.interactable = false;
			}
		}

		if(this.gameObject.tag == "BT2")
		{
			bt = GetComponent<Button>();
			img = GetComponent<Image>();
			text = GetComponentInChildren<Text>();

			// Below rank 3 the label shows the unlock message instead of the price, and the button
			// stays disabled whatever the money.
			if(PlayerPref.rango >=3)
			{
				text.text = "" + PrecioArmas.PrecioTowerCanon;
                
				if(dinero >= Mover.Tower2_canon)
				{
					bt.interactable =true;
					text.color = new Color(1,1,1,0.8f);
				}
				else
				{
                    bt.interactable = false;
				    text.color = new Color(1, 1, 1, 0.1f);
                }
			}
			else
			{
				text.color = new Color(1,1,1,0.8f);

				if(PlayerPref.Idioma =="Espanol")
				{
					text.text = "Rango 3 Para desbloquear";
				}
				else
				{
					text.text = "Rank 3 to Unlock";
				}

				bt.interactable = false;
			}
		}

		if (this.gameObject.tag == "BT3")
		{
			bt = GetComponent<Button>();
			img = GetComponent<Image>();
			text = GetComponentInChildren<Text>();

			if(PlayerPref.rango >=5)
			{
				text.text = "" + PrecioArmas.PrecioTritorre;
                
				if(dinero >= Mover.Tritorre_n1)
				{
					bt.interactable =true;
					text.color = new Color(1,1,1,0.8f);
				}
				else
				{
					bt.interactable = false;
					text.color = new Color(1,1,1,0.1f);
				}
			}
			else
			{
				text.color = new Color(1, 1, 1, 0.8f);
				if(PlayerPref.Idioma =="Espanol")
				{
					text.text = "Rango 5 Para desbloquear";
				}
				else
				{
					text.text = "Rank 5 to Unlock";
				}

				bt.interactable = false;
			}
		}

		if (this.gameObject.tag == "BT4")
		{
			bt = GetComponent<Button>();
			img = GetComponent<Image>();
			text = GetComponentInChildren<Text>();

			if(PlayerPref.rango >=10)
			{
				text.text = "" + PrecioArmas.Precio_Torreta;

				if(dinero >= Mover.Torreta_precio)
				{
					bt.interactable =true;
					text.color = new Color(1,1,1,0.8f);
				}
				else
				{
					bt.interactable = false;
					text.color = new Color(1,1,1,0.1f);
				}
			}
			else
			{
				text.color = new Color(1, 1, 1, 0.8f);
				if(PlayerPref.Idioma =="Espanol")
				{
					text.text = "Rango 10 Para desbloquear";
				}
				else
				{
					text.text = "Rank 10 to Unlock";
				}
				bt.interactable = false;
			}
		}

		if (this.gameObject.tag == "BT5")
		{
			bt = GetComponent<Button>();
			img = GetComponent<Image>();
			text = GetComponentInChildren<Text>();

			// With this threshold every rank at or above zero takes the priced branch.
			if(PlayerPref.rango >=0)
			{
				text.text = "" + PrecioArmas.PrecioBoxeador;

				if(dinero >= Mover.PrecioBoxedor)
				{
					bt.interactable =true;
					text.color = new Color(1,1,1,0.8f);
				}
				else
				{
					bt.interactable = false;
					text.color = new Color(1,1,1,0.1f);
				}
			}

			else
			{
				text.color = new Color(1, 1, 1, 0.8f);
				if(PlayerPref.Idioma =="Espanol")
				{
					text.text = "Rango 2 Para desbloquear";
				}
				else
				{
					text.text = "Rank 2 to Unlock";
				}

				bt.interactable = false;

			}

		}  	

		if (this.gameObject.tag == "BT6")
		{
			bt = GetComponent<Button>();
			img = GetComponent<Image>();
			text = GetComponentInChildren<Text>();
			
			if(PlayerPref.rango >=6)
			{
				text.text = "" + PrecioArmas.RotorNavaja;
				
				if(dinero >= Mover.PrecioRotor)
				{
					bt.interactable =true;
					text.color = new Color(1,1,1,0.8f);
				}
				else
				{
					bt.interactable = false;
					text.color = new Color(1,1,1,0.1f);
				}
			}
			else
			{
				text.color = new Color(1, 1, 1, 0.8f);
				if(PlayerPref.Idioma =="Espanol")
				{
					text.text = "Rango 6 Para desbloquear";
				}
				else
				{
					text.text = "Rank 6 to Unlock";
				}

				bt.interactable = false;
			}
		}

		// Blinks the heart when health is low. The timer runs from 2 down to 0: above 1 the color
		// eases toward clear, below 1 it eases toward white, and at 0 it resets to 2, giving a
		// two-second cycle.
		if(this.gameObject.name == "Corazon")
		{
			if(timer <=0)
			{
				timer = 2;
			}

			if(vida <= 15)
			{
				timer -= Time.deltaTime;
				img = GetComponent<Image>();
				if(timer < 1)
				{
					// The lerp factor fade * deltaTime closes a fraction of the remaining gap each
					// frame, for example 8/60 ≈ 0.13 at 60 fps. This makes the fade gradual rather
					// than instant.
					img.color = Color.Lerp(img.color, Color.white, fade * Time.deltaTime);
				}
				else
				{
					img.color = Color.Lerp(img.color, Color.clear, fade * Time.deltaTime );
				}
			}

			else
			{	
				img = GetComponent<Image>();
				// Above 15 health the heart eases back to opaque white, so it ends a blink
				// visible.
				img.color = Color.Lerp(img.color, Color.white, fade * Time.deltaTime);
			}
		}

		if( this.gameObject.name == "Experiencia")
		{
			// The slider range and value are copied from PlayerPref every frame, so changes to
			// experience appear without any extra call.
			Experiencia = GetComponent<Slider>();
			
			Experiencia.maxValue = PlayerPref.Maxvalue;
			Experiencia.value = PlayerPref.Experiencia;
		}

		if(this.gameObject.name == "Score")
		{
			text.text = ""+ PlayerPref.score;
		}
		if(this.gameObject.name == "rango")
		{
			if(PlayerPref.Idioma == "Espanol")
			{
				text.text = "Rango:";
			}
			else
			{
				text.text = "Rank:";
			}

		}
		if(this.gameObject.name == "RangoData")
		{
			text.text = "" + PlayerPref.rango;
		}
	}
}
