/*
 * Enemy bullet that flies forward at 200 units per second and removes itself after 5 seconds. It
 * also removes itself on hitting a Player, a pbullet or an object named shield, spawning blast
 * each time, or a stone, which gives no blast.
 */
using UnityEngine;

[System.Serializable]
public class bulletenemy : MonoBehaviour {
	public int bulletnum;
	public GameObject blast;
	// Use this for initialization
	public virtual void Start () {
		Destroy (gameObject, 5);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		transform.Translate (0, 0, 200 * Time.deltaTime);
	}

	public virtual void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
		Instantiate (blast, transform.position, transform.rotation);
		Destroy(gameObject);
		}	
		else if (col.gameObject.tag == "pbullet") {
		Instantiate (blast, transform.position, transform.rotation);
		Destroy(gameObject);
		}	
		// This check is separate from the chain above. An object named shield that also carries
		// one of those tags would spawn two blasts.
		if (col.gameObject.name == "shield") {
		Instantiate (blast, transform.position, transform.rotation);
		Destroy(gameObject);
		}
		if (col.gameObject.tag == "stone") {
			Destroy (gameObject);	
		}
		}

	
	public virtual void Main() {}
}
