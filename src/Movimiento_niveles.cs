/*
 * Slides between two level packs by playing the forward or return animation on both and swapping
 * the navigation buttons, so only one of Bt1 and Bt2 is active after each call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movimiento_niveles : MonoBehaviour {

    public Animation Pack1;
    public Animation Pack2;
    public GameObject Bt1;
    public GameObject Bt2;

	void Start () {
        Pack1.GetComponent<Animation>();
        Pack2.GetComponent<Animation>();
	}
     public void SegundoPack()
     {
         Pack1.Play("Pack1");
         Pack2.Play("Pack2");
         Bt1.SetActive(false);
         Bt2.SetActive(true);
     }

     public void PrimerPack()
     {
         Pack1.Play("Pack1_regreso");
         Pack2.Play("Pack2_regreso");
         Bt2.SetActive(false);
         Bt1.SetActive(true);
     }
}
