using UnityEngine;

public class Cameraaa : MonoBehaviour {
	public Transform Target;
	// Where the camera stays from Target.
	public Vector3 offset = new Vector3(0, 3, -6);

	// Update is called once per frame
	void Update () {
		transform.position = Target.position + offset;
	}
}
