using UnityEngine;

/// <summary>
/// Power-up that homes on the player and grants power_num on pickup.
/// </summary>
public class getpower : MonoBehaviour {

    public float power_num;
    public GameObject blast;
    float rol;
    float dist_lim;
// Use this for initialization
void Start () {

	rol = Random.Range(-10,10);
	transform.position = new Vector3(transform.position.x,0,transform.position.z);
	// Arguments are reversed; the integer result lies between 71 and 90.
	dist_lim = Random.Range(90,70);
}

// Update is called once per frame
void Update () {
	transform.position = new Vector3(transform.position.x,0,transform.position.z);
	GameObject m = GameObject.Find("Player");
	if(m)
	{
	float dist = Vector3.Distance(transform.position,m.transform.position);
	transform.LookAt(m.transform);
	// Approaches at 60 units per second until within dist_lim.
	if(dist >dist_lim)transform.Translate(0,0,60*Time.deltaTime);
	if(dist <=50 )
		{
		}
	}

}
void OnTriggerEnter (Collider col)
{
	// Picking up by the player or by an object named shield has the same effect.
	if(col.gameObject.tag == "Player")
	{
		Instantiate(blast,transform.position,transform.rotation);
		Destroy(gameObject);
		// Sets the active power and flags it on; createpower stops spawning while poweron is true.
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
