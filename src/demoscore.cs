/*
 * Holding the mouse on this object for more than five seconds writes a score of 1000000 to
 * PlayerPrefs and destroys the object.
 */
using UnityEngine;

public class demoscore : MonoBehaviour {

     bool addscore;
    float tim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

            if (addscore == true )
            {
                tim = tim + 1 * Time.deltaTime;
                if (tim > 5)
                {
                    tim = 0;
                    PlayerPrefs.SetFloat("score", 1000000);
                    Destroy(gameObject);

                }
            }
	
	}
    void OnMouseDown()
    {
        addscore = true;
        print("demoscore"+tim);
       
    }


    /// <summary>
    /// Releasing clears both the flag and the timer, so the five seconds must pass within a single
    /// press.
    /// </summary>
    void OnMouseUp()
    {
        addscore = false;
        tim = 0;
        print("demoscore" + tim);
    }
}
