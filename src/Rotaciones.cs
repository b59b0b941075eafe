using UnityEngine;

public class Rotaciones : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        transform.Rotate(5, 0, 0);





    }
}
