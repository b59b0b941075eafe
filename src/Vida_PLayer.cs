/*
 * Tracks the player's health, flashes the damage overlay and shows the death menu. Start sets Vida
 * from PlayerPref.Dificultad (1 gives 200, 2 gives 150, 3 gives 100; any other value keeps the
 * inspector value). Update copies Vida into Manager_UI.vida every frame and switches between the
 * death menu and the main UI.
 */
using UnityEngine;

public class Vida_PLayer : MonoBehaviour {
    public int Vida;
    public static int Vida_Dificultad;
    public float fade = 9;
    public Color flashColor = new Color(1f, 0f, 0f, 0.1f);
	public static bool muerto = false;
	public bool flash = false;
	public float tiempo;
	private float time;
	public GUITexture danio;
	public GameObject Menu_Muerte,pantalla_negra,ui;

    void Start()
    {
        if (PlayerPref.Dificultad == 1)
        {
            Vida = 200;
        }
        if (PlayerPref.Dificultad == 2)
        {
            Vida = 150;
        }
        if (PlayerPref.Dificultad == 3)
        {
            Vida = 100;
        }
        ui = GameObject.Find("UI");
    }


	// Update is called once per frame
	void Update () {
		if (time <= 0) {
			flash = false;
			time = 0f;
		}
		if (time > 0.0f) {
		
			time-= Time.deltaTime;
		
		}
		Manager_UI.vida = Vida;
		// EnviarColor holds the overlay at flashColor for tiempo seconds. After that it fades
		// toward clear by fade times deltaTime each frame, so fade 9 at 60 fps closes about 0.15
		// of the remaining gap per frame.
		if (flash) {
			danio.color = flashColor;
		} else {
			danio.color = Color.Lerp (danio.color, Color.clear, fade * Time.deltaTime);
		}

		if (Vida <= 0) {
			muerto = true;
		}
		else{
			muerto = false;
			Menu_Muerte.SetActive (false);
		}
		if(muerto){
			Menu_Muerte.SetActive(true);
			ui.SetActive(false);
		
		}
	}

	void ReducirVida(int Dano) {

        Vida -= Dano;
	}

	void EnviarColor(){
		flash = true;
		time = tiempo;
	}
}
