/*
 * Sets the text of the pause, options, win, lose and rewarded-ad panels to Spanish or English
 * once, when the scene starts. Idioma picks Spanish only when PlayerPref.Idioma is exactly
 * "Espanol"; any other value gives English. It runs only from Start, so a later language change
 * does not update labels already set here.
 */
using UnityEngine;
using UnityEngine.UI;


public class U_Idioma : MonoBehaviour {


	public Text remove;
	public Text Upgrade;
	public Text Perdiste,intentosre,reintentar,atras,tituads,watch,cancelar,gracias;
	public Text rewards,accept,TitSorry,rewa1,aceptarsorry,Ganaste,intentosrestantes,Continuar;
	public Text Levelunlock,Reanudar,opcion,salir,Options,music,efects,back,textrealy,Yes,NO;


	void  Start () {


		Idioma ();

	}

	/// <summary>
	/// Every Text field must be assigned in the inspector, because each one is written without a
	/// null check.
	/// </summary>
	void Idioma(){
		if (PlayerPref.Idioma == "Espanol") {
			Reanudar.text = "Reanudar";
			opcion.text = "Opciones";
			salir.text = "Salir";
			Options.text = "Opciones";
			music.text = "Musica";
			efects.text = "Efectos";
			back.text = "Regresar";
			textrealy.text="Realmente quieres salir";
			Yes.text = "Si";
			NO.text = "No";


			Ganaste.text = "Ganaste";
			intentosrestantes.text = "Intentos";
			Continuar.text = "Continuar";
			Levelunlock.text = "Nivel Desbloqueado";

			remove.text = "Remover";
			Upgrade.text = "Actualizar";
			Perdiste.text = "Perdiste";
			intentosre.text = "Intentos Restantes";
			reintentar.text = "Reintentar";
			atras.text = "Atras";


			// The ad panel offers a 5-attempt reward. The fallback panel, shown when the video
			// can't be watched, states a 1-attempt reward.
			tituads.text = "Consigue 5 intentos viendo el video";
			cancelar.text = "Cancelar";
			gracias.text = "Gracias por ver el video";
			rewards.text = "Recompensa : 5 Intentos";
			accept.text = "Aceptar";

			TitSorry.text ="Lo siento, no puedes ver el video por ahora";
			rewa1.text = "Recompensa : 1 Intento";
			aceptarsorry.text = "Aceptar";

		} else {
			Reanudar.text = "Resume";
			opcion.text = "Options";
			salir.text = "Exit";
			Options.text = "Options";
			music.text = "Music";
			efects.text = "Effects";
			back.text = "Back";
			textrealy.text="Do you really want to quit?";
			Yes.text = "Yes";
			NO.text = "No";




			Ganaste.text = "You Win";
			intentosrestantes.text = "Attempts";
			Continuar.text = "Continue";
			Levelunlock.text = "Unlocked Level";


			remove.text = "Remove";
			Upgrade.text = "Upgrade";
			Perdiste.text = "You Lose";
			intentosre.text = "Remaining Attempts";
			reintentar.text = "Retry";
			atras.text = "Back";


			tituads.text = "Get 5 attempts watching the video ";
			cancelar.text = "Cancel";
			gracias.text = "Thanks for watching the video";
			rewards.text = "Rewards : 5 Attempts";
			accept.text = "Accept";

			TitSorry.text ="Sorry, you can not watch the video for now";
			rewa1.text = "Rewards : 1 Atempt";
			aceptarsorry.text = "Accept";

		}



	}




}
