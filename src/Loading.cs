using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the scene named "1" asynchronously from Start, which Unity runs as a coroutine because it
/// returns IEnumerator.
/// </summary>
[System.Serializable]
public class Loading : MonoBehaviour {

	// Use this for initialization
	public virtual IEnumerator Start () {

		//Create AO to load a level. Level "1" is the name of the scene/level to load
		AsyncOperation async = Application.LoadLevelAsync("1");
		//Yield the operation, the manager can resume the operation when the level has downloaded
		yield return async;
		//Log that level has load
		Debug.Log("Loading complete");
	}

	// Update is called once per frame
	public virtual void Update () {

	}
	
	public virtual void Main() {}
}
