/*
 * Holds a closed-state flag and an Animation reference; it has no behaviour.
 */
using UnityEngine;

public class Scroll_armas : MonoBehaviour {
	public bool Cerrado = true;
	public Animation Armas;
}
