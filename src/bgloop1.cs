/*
 * While the game runs, this spawns a bg prefab every createobs1.createtim seconds. After each
 * spawn it moves to a random x in -150..149 and a random y in -30..29.
 */
using UnityEngine;

[System.Serializable]
public class bgloop1 : MonoBehaviour {
	private float tim;
	public GameObject[] bg;
	/// <summary>
	/// Nothing here assigns i, so it stays 0 and every spawn uses bg[0].
	/// </summary>
	private float i;
	// Use this for initialization
	public virtual void Start () {
		tim = 0;
		transform.position = new Vector3 (transform.position.x,  Random.Range(-30,30), transform.position.z);
		transform.position = new Vector3 (Random.Range(-150,150), transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (gameOn.alive == true && gameOn.gameStart == true) {
		tim += 1 * Time.deltaTime;
		if (tim > createobs1.createtim) {
			Instantiate (bg [(int)i], transform.position, transform.rotation);
			tim = 0;
			transform.position = new Vector3 (transform.position.x,  Random.Range(-30,30), transform.position.z);
			transform.position = new Vector3 (Random.Range(-150,150), transform.position.y, transform.position.z);
			}
		}
	}
	
	public virtual void Main() {}
}
