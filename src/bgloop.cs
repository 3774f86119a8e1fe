/*
 * While the game runs, each time the timer passes createobs1.createtim seconds, this instantiates
 * a random bg prefab at its own position. It then jumps to a new random x in -300..299 on the y =
 * 0 plane.
 */
using UnityEngine;

[System.Serializable]
public class bgloop : MonoBehaviour {
	private float tim;
	public GameObject[] bg;
	private float i;
	// Use this for initialization
	public virtual void Start () {
		tim = 0;
		transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
		transform.position = new Vector3 (Random.Range(-300,300), transform.position.y, transform.position.z);
		// The int range gives 0, 1 or 2, so bg needs at least three entries.
		i = Random.Range (0, 3);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (gameOn.alive == true && gameOn.gameStart == true) {
			tim += 1 * Time.deltaTime;
			if (tim > createobs1.createtim) {
				Instantiate (bg [(int)i], transform.position, transform.rotation);
				tim = 0;
				transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
				transform.position = new Vector3 (Random.Range(-300,300), transform.position.y, transform.position.z);
				i = Random.Range (0, 3);
			}
		}
	}
	
	public virtual void Main() {}
}
