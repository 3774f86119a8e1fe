/*
 * Fires the bullet prefab from this transform each time more than shoottim seconds of running play
 * pass; the timer does not advance before the game starts, so no shots build up.
 */
using UnityEngine;

public class enemyshoot : MonoBehaviour {

    public GameObject bullet;
    public float shoottim;
    float tim;
    public enemyshoot()
    {
        shoottim = 1;
        tim = 1;
    }
	// Use this for initialization
	void Start () {
        tim = 0;
	}
	
	// Update is called once per frame
    void Update()
    {
        if (gameOn.alive == true && gameOn.gameStart == true)
        {
            tim = tim + 1 * Time.deltaTime;
            if (tim > shoottim)
            {
                tim = 0;
                Instantiate(bullet, transform.position, transform.rotation);
            }
            
        
        }
	
	}
}
