/*
 * Shows a minutes-and-seconds countdown on the tiempo label and adds one attempt whenever the
 * minutes fall below zero. The lleno flag stops it at five attempts and restarts it at zero, and
 * each refill starts the next count from suma, which grows by one.
 */
using UnityEngine;
using UnityEngine.UI;

public class RegeneraIntentos : MonoBehaviour {
  
	public float timer;
	public Text tiempo;
    public int segundos;
    public int Minutos = 2;
    public bool lleno;
	public int suma = 1;
	// Use this for initialization
	void Start () {
        suma = Minutos+1;
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPref.intentos == 0) {

			lleno = false;

		}
		if (PlayerPref.intentos == 5) {
			lleno = true;
		}

		if (!lleno) {
			tiempo.text = "" + Minutos + " : " + segundos;

			if (timer >= 1) {

				timer = 0;
				segundos--;

			}
			if (segundos <= 0) {
				segundos = 60;
				Minutos--;
			}
			if (Minutos < 0 && segundos > 0) {
				PlayerPref.intentos++;
				Minutos = suma;
				segundos = 0;
				suma++;

			}
			if (segundos > 0)
				timer += Time.deltaTime;
			if (Minutos > 0 && segundos <= 0) {
				segundos = 60;
			}
		}

		
    }
}
