using UnityEngine;

public class LooaAudio : MonoBehaviour {
	// Enabled when the train sets off: its sound then plays on loop.
	void Start () {
		AudioSource audio = GetComponent<AudioSource>();
		audio.loop = true;
		audio.Play();
	}
}
