/*
 * Once the current score beats the stored best, spawns the highscor prefab at pos exactly once, on
 * the second frame, because tim counts frames and stops at 10.
 */
using UnityEngine;

public class highscore1 : MonoBehaviour {

    public GameObject highscor;
    public GameObject pos;
    float tim;
	// Use this for initialization
    void Start()
    {
        tim = 0;
    }
	
	// Update is called once per frame
    void Update()
    {

        if (PlayerPrefs.GetFloat("score") < gameOn.score)
        {
            if (tim < 10)
            {
                tim = tim + 1;
            }
            if (tim == 2)
            {
                Instantiate(highscor, pos.transform.position, pos.transform.rotation);
            }
        }
        
	
	}
}
