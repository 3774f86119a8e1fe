/*
 * Homing enemy bullet that lasts 5 seconds and flies forward at 100 units per second. It turns
 * toward the Player each frame until it first comes within 50 units, then keeps its last heading.
 * Its hit rules match bulletenemy.
 */
using UnityEngine;

[System.Serializable]
public class bulletenemy1 : MonoBehaviour {
	public int bulletnum;
	public GameObject blast;
	private bool homing = true;
	// Use this for initialization
	public virtual void Start () {
		Destroy (gameObject, 5);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		GameObject go;
			go=GameObject.Find("Player");
			// If no Player object is found, the bullet does not move at all that frame.
			if(go){
			float dist = Vector3.Distance(transform.position, go.transform.position);
			
					
					transform.Translate (0, 0, 100 * Time.deltaTime);
				// At exactly 50 units neither branch fires. The bullet keeps homing but skips
				// turning that frame.
				if(dist>50&&homing==true)
				transform.LookAt(go.transform);
				// Once cleared, homing is never set back to true, so the bullet cannot turn again.
				if(dist<50)homing=false;
			}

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
