/*
 * While the game runs, this instantiates a boss prefab at its position on the y = 0 plane every 10
 * seconds.
 */
using UnityEngine;

[System.Serializable]
public class createboss : MonoBehaviour {
	private float tim;
	public GameObject[] boss;
	/// <summary>
	/// Nothing here assigns i, so every spawn uses boss[0].
	/// </summary>
	private float i;
	private bool g;
	// Use this for initialization
	public virtual void Start () {
		tim = 0;
		transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (gameOn.alive == true && gameOn.gameStart == true) {
			tim += 1 * Time.deltaTime;
			if (tim > 10) {
				Instantiate (boss [(int)i], transform.position, transform.rotation);
				tim = 0;
			}
		}
	}
	
	public virtual void Main() {}
}
