/*
 * Spawns one random prefab from stones once more than a second of play passes, then clears the
 * static powerup flag so spawning stops until something sets it again; it also waits while
 * powers.poweron is true.
 */
using UnityEngine;

public class createpower : MonoBehaviour
{

    private float tim;
    public GameObject[] stones;
    private float i;
    public static bool powerup = true;
    // Use this for initialization
    void Start()
    {
        tim = 0;
        i = Random.Range(0, 4);

    transform.position = new Vector3(transform.position.x, 0, transform.position.z);
  powerup =true;
    }

    // Update is called once per frame
    void Update()
    {

        if(gameOn.alive == true && gameOn.gameStart == true  && powers.poweron == false && powerup==true)
        {
        tim = tim + 1 * Time.deltaTime;
        i = Random.Range(0, 4);
            if (tim > 1)
            {
                // The int overload Random.Range(0, 4) gives 0 to 3, so stones needs at least four
                // entries.
                Instantiate(stones[(int)i], transform.position, transform.rotation);
                powerup = false;
                tim = 0;
                i = Random.Range(0, 4);
                transform.position = new Vector3(transform.position.x, 0, transform.position.z);
            }
        
        }

    }
}
