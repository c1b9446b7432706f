using UnityEngine;

public class CLProgress : MonoBehaviour {
	// Saves under key the next level to play, the one after the level just won.
	public void updateLevel(string key, int level) {
		PlayerPrefs.SetInt(key, level + 1);
	}
}
