using UnityEngine;

/// <summary>
/// Shows the current run's score each frame; requires a TextMesh on this object.
/// </summary>
public class highscore : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
	
    }
	
	// Update is called once per frame
    void Update()
    {

        GetComponent<TextMesh>().text = "You Made HighScore: " + gameOn.score;
	
	}
}
