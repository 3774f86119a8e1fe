/*
 * Spawns enemies from stones at random points on the y = 0 plane, one every half second of running
 * game, until enemycount reaches enemylimit. At that point it turns createobs off. Start resets
 * the shared static counters and wave.pattern. It also reads enemylimit from PlayerPrefs. Each
 * frame wave.pattern picks which stones entry the next spawn uses.
 */
using UnityEngine;

[System.Serializable]
public class createobs1 : MonoBehaviour {

	private float tim;
	private float timB;
	public GameObject[] stones;
	private float i;
	public float i_lim;

	public static bool createobs = true;
	public static float enemycount;
	public static float enemyleft;
	/// <summary>
	/// Also read by bgloop, bgloop1 and createobs2 as their spawn interval.
	/// </summary>
	public static float createtim = 2;
	public static float enemylimit = 5;

	// Use this for initialization
	public  virtual void Start () {
		tim = 0;
		transform.position = new Vector3 (Random.Range(-90,90), transform.position.y, transform.position.z);
		transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
		createobs = true;
		createtim = 2;
		enemycount = 0;
		enemyleft = 0;
		wave.pattern = 1;
		transform.position = new Vector3 (Random.Range(-430,430), transform.position.y, transform.position.z);
		transform.position = new Vector3 (transform.position.x, transform.position.y, Random.Range(-430,430));
		// PlayerPrefs.GetFloat returns 0 for a missing key. A missing key or any saved value below
		// 1 therefore gives a limit of 3.
		if (PlayerPrefs.GetFloat ("enemylimit") < 1 || PlayerPrefs.GetFloat ("enemylimit") == null) {
			enemylimit=3;
		} else	enemylimit=PlayerPrefs.GetFloat ("enemylimit");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (gameOn.alive == true && gameOn.gameStart == true) {
		
			if (createobs == true) {
				// The spawn timer only advances while under the limit. With a limit of 3, spawns
				// land at about 0.5, 1.0 and 1.5 seconds, and then creation stops.
				if (enemycount < enemylimit) {
					tim += 1 * Time.deltaTime;
					// The comparison is strict, so a spawn happens on the first frame after the
					// timer exceeds half a second.
					if (tim > 0.5) {
				
						Instantiate (stones [(int)i], transform.position, transform.rotation);
						tim = 0;
						transform.position = new Vector3 (Random.Range(-430,430), transform.position.y, transform.position.z);
						transform.position = new Vector3 (transform.position.x, transform.position.y, Random.Range(-430,430));
						transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
						enemycount += 1;	
						enemyleft += 1;
					}
				}

				// Within this class, only Start sets createobs back to true.
				if (enemycount >= enemylimit) {
					createobs = false;
				}

			}

			// Patterns 1 to 8 map to stones[0] to stones[7], and pattern 9 picks from 0 to 7.
			// Pattern 10 picks from 8 to 10, so stones needs eleven entries.
			if (wave.pattern == 1) {
				i = 0;
			}
		
			if (wave.pattern == 2) {
				i = 1;
			}

			if (wave.pattern == 3) {
				i = 2;
			}

			if (wave.pattern == 4) {
				i = 3;
			}

			if (wave.pattern == 5) {
				i = 4;
			}

			if (wave.pattern == 6) {
				i = 5;
			}
		
			if (wave.pattern == 7) {
				i = 6;
			}
		
			if (wave.pattern == 8) {
				i = 7;
			}

			if (wave.pattern == 9) {
				// The int range gives 0..7.
				i=Random.Range(0,8);
			}

			if (wave.pattern == 10) {
				// The int range gives 8, 9 or 10.
				i = Random.Range (8, 11);
			}
		}
	}
	
	public virtual void Main() {}
}
