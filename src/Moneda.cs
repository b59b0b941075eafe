/*
 * Five seconds after it starts, adds 5 to Manager_UI.dinero and destroys its own object.
 */
using UnityEngine;

public class Moneda : MonoBehaviour {
    public void Start()
    {
        Invoke("Estado", 5);
    }
    public void Estado()
    {
        Manager_UI.dinero += 5;
        Destroy(this.gameObject);
    }
}
