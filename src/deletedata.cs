using UnityEngine;

public class deletedata : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Wipes every saved record (score, wave, pattern, enemylimit) as soon as this scene loads.
		PlayerPrefs.DeleteAll ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
