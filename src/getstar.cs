/*
 * Moves the pickup backward along its local z at 10 units per second and removes it past z -50. On
 * touching the Player or an object named shield, it spawns blast, destroys itself and sets
 * powers.kind and powers.poweron.
 */
using UnityEngine;

public class getstar : MonoBehaviour {

	public float power_num;
	public GameObject blast;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(0,0,-10*Time.deltaTime);
		if(transform.position.z < -50)Destroy(gameObject);
	
	}
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			Instantiate(blast,transform.position,transform.rotation);
			// Destroy is deferred to the end of the frame, so the power assignments below still
			// run.
			Destroy(gameObject);
			powers.kind = power_num;
			powers.poweron = true;
		}
		if(col.gameObject.name =="shield")
		{
			Instantiate(blast,transform.position,transform.rotation);
			Destroy(gameObject);
			powers.kind = power_num;
			powers.poweron = true;
		}	
	}
}
