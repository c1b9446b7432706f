using UnityEngine;
using System.Collections;

public class loadingscene : MonoBehaviour {
	public GameObject loadobj;
	public string levelName = "Enter Scene Name";
	// Use this for initialization
	IEnumerator Start () {
		// The scene is added on top of this one, so the loading object stays and has to be hidden
		// once loading completes.
		AsyncOperation async = Application.LoadLevelAdditiveAsync(levelName);
		yield return async;
		Debug.Log("Loading complete");
		loadobj.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
