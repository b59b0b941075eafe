/*
 * Plays the "arribaabajo" clip on this object's Animation component 0.8 seconds after start.
 */
using UnityEngine;

public class cancelaranimacion : MonoBehaviour {

    public Animation Arriba;
    // Use this for initialization
    void Start () {
        Arriba = GetComponent<Animation>();
        Invoke("Reproducir", 0.8f);
	}
	
    void Reproducir()
    {
        Arriba.Play("arribaabajo");
    }
}
