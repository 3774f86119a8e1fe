/*
 * While the game runs, this spawns stones in order every createobs1.createtim seconds. After each
 * spawn it moves to a random x in -40..39 on the y = 0 plane, though its first position is in
 * -150..149.
 */
using UnityEngine;

[System.Serializable]
public class createobs2 : MonoBehaviour {
	private float tim;
	public GameObject[] stones;
	private float i;
	// Use this for initialization
	public virtual void Start () {
		tim = 0;
		transform.position = new Vector3 (Random.Range(-150,150), transform.position.y, transform.position.z);
		transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (gameOn.alive == true && gameOn.gameStart == true) {
			tim += 1 * Time.deltaTime;
			if (tim > createobs1.createtim) {
				Instantiate (stones [(int)i], transform.position, transform.rotation);
				tim = 0;
				transform.position = new Vector3 (Random.Range(-40,40), transform.position.y, transform.position.z);
				transform.position = new Vector3 (transform.position.x, 0, transform.position.z);	
				i += 1;
			}
				// Wraps after index 4, giving the cycle 0, 1, 2, 3, 4, 0, so stones needs five
				// entries.
				if (i > 4) {i = 0;}

		}
	}	
	public virtual void Main() {}
}
