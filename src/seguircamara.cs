/*
 * Each frame turns this object toward the object named "CamaraPlayer (1)", slerping by RotSpeed
 * times deltaTime so the turn is smooth.
 */
using UnityEngine;

public class seguircamara : MonoBehaviour {
	public GameObject Camara;
	public float RotSpeed;
	
	void Start () {
		Camara = GameObject.Find ("CamaraPlayer (1)");
	}

	void Update () {
		transform.rotation = Quaternion.Slerp (transform.rotation, 
			Quaternion.LookRotation (Camara.transform.position - transform.position), 
			RotSpeed * Time.deltaTime);
	}
}
