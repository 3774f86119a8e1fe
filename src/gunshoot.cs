/*
 * Fires a bullet from this transform every 0.1 seconds while the game runs and shooton is true;
 * shooton is static, so all gunshoot instances share it.
 */
using UnityEngine;

public class gunshoot : MonoBehaviour {

    public GameObject bullet;
    float tim;
    public static bool shooton;
	// Use this for initialization
    void Start()
    {

        shooton = true;
    }
	
	// Update is called once per frame
    void Update()
    {

        if (gameOn.alive == true && gameOn.gameStart == true && shooton ==true)
        {
            tim = tim + 1 * Time.deltaTime;
            if (tim > 0.1f)
            {
                tim = 0;
                Instantiate(bullet, transform.position, transform.rotation);
                
            }
            
        }

	
	}
}
