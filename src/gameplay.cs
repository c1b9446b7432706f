using UnityEngine;

public class gameplay : MonoBehaviour {
	// The character chosen on the main menu: the index into GameManager's player and Vehical.
	public static int count;
}
