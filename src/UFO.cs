/*
 * Drives an enemy ship that, while the shared gameOn flags say the game is running and it is not
 * dying, keeps itself on the y = 0 plane, turns on one shooting point chosen by bossmode, and
 * either chases the object named "Player" or wanders. Its health is the x scale of the lifebar
 * object. The collision and trigger handlers lower that scale by an amount set by bossmode and by
 * what hit it, and spawn a blast prefab loaded from Resources. Update destroys the ship once the
 * scale is at or below zero, and that check runs even when the game is not running.
 */
using UnityEngine;

[System.Serializable]
public class UFO : MonoBehaviour {
	public GameObject lifebar;
	public GameObject lookk;
	private bool die;
	private float speed;
	private float lerpspeed;
	private float rol;
	private float tim;
	/// <summary>
	/// Must hold at least three entries, since shoot indexes 0, 1 and 2 directly.
	/// </summary>
	public GameObject[] shootpoint;
    private bool attack = true;
	public float hurt = 1;
	/// <summary>
	/// Only the values 0, 1 and 2 have any effect. They choose the shootpoint, the damage each hit
	/// takes off, the blast prefab and the chase range. Any other value enables no shootpoint and
	/// makes every hit do nothing.
	/// </summary>
	public float bossmode = 0;
	/// <summary>
	/// Distance to the player at or under which the ship chases instead of wandering.
	/// </summary>
	private float dist_lim;
	// Use this for initialization
	public virtual void Start () {
		die=false;
		attack = true;
		// These calls use int arguments, so each gives an integer with an exclusive upper bound.
		// rol falls in -90..89 degrees per second, speed in -10..9, and dist_lim in 80..119 for
		// bossmode 2 or 60..79 otherwise.
		rol = Random.Range(-90,90);
		lerpspeed = Random.Range(0.01f,0.05f);	
		speed = Random.Range(-10,10);
		if(bossmode==2)dist_lim=Random.Range(80,120);
		else dist_lim=Random.Range(60,80);
	}

	/// <summary>
	/// Called every running frame. It enables the shootpoint matching bossmode and disables the
	/// other two.
	/// </summary>
	public virtual void shoot(){
		if (bossmode == 0) {
			shootpoint [0].SetActive (true);
			shootpoint [1].SetActive (false);
			shootpoint [2].SetActive (false);
		}

		if (bossmode == 1) {
			shootpoint [1].SetActive (true);
			shootpoint [0].SetActive (false);
			shootpoint [2].SetActive (false);
		}

		if (bossmode == 2) {
			shootpoint [2].SetActive (true);
			shootpoint [1].SetActive (false);
			shootpoint [0].SetActive (false);
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (gameOn.alive == true && gameOn.gameStart == true && die == false) {
			// Forces y to 0 each frame so physics pushes cannot lift the ship off the play plane.
			transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
			shoot ();
			GameObject go;
			go=GameObject.Find("Player");
			GameObject go2;
			go2=GameObject.Find("f3");
			if(go){
				float dist = Vector3.Distance(transform.position, go.transform.position);
				float dist2 = Vector3.Distance(transform.position, go2.transform.position);
					// Moves 50 units per second along the current heading, then turns to face the
					// player. The step therefore uses the heading from the previous frame.
					if (dist <= dist_lim) {
					    transform.Translate (0, 0, 50 * Time.deltaTime);
						transform.LookAt(go.transform);
						}
				else if(dist>dist_lim) {
					// When out of range, the ship yaws at rol degrees per second so it circles
					// instead of drifting straight.
					transform.Rotate(0, rol * Time.deltaTime, 0);
					// The push is applied only while speed is under 1000, which caps how fast the
					// ship can be driven.
					if (GetComponent<Rigidbody>().velocity.magnitude <1000) {
					// The force goes along local x and z equally. For example, speed 5 at 60
					// frames per second gives 5 * 1000 / 60 ≈ 83.3 on each axis per frame.
					GetComponent<Rigidbody>().AddRelativeForce (speed * 1000 * Time.deltaTime, 0, speed * 1000 * Time.deltaTime);
				}
				}
			}
			
		}
			
		// Sits outside the running check, so a drained lifebar removes the ship even while the
		// game is paused or over.
		if(lifebar.transform.localScale.x<=0){
				die=true;
				Destroy(gameObject);

			}
		}


		
		/// <summary>
		/// Player and pbullet hits take 1, 0.1 or 0.01 for bossmode 0, 1 or 2. A 360blast hit takes
		/// 1, 0.5 or 0.2. pbullet and 360blast hits add a point before the health check, so they
		/// still score after the bar is empty. Player hits never score.
		/// </summary>
		public virtual void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "Player") {
			// Damage applies only while the bar is positive. In bossmode 2, a bar starting at 1
			// takes roughly 100 pbullet hits or 5 360blast hits to empty.
			if(lifebar.transform.localScale.x>0){
				if(bossmode==0){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-1 , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}
				else if(bossmode==1){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.1f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}	
				else if(bossmode==2){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.01f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/bossblast" , typeof(GameObject)), transform.position, transform.rotation);
				}			
				}
			
			
		}

		if (col.gameObject.tag == "pbullet") {
			gameOn.score+=1;
			if(lifebar.transform.localScale.x>0){
				if(bossmode==0){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-1 , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}
				else if(bossmode==1){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.1f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}
				else if(bossmode==2){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.01f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/bossblast" , typeof(GameObject)), transform.position, transform.rotation);
				}
			}
		}

		if (col.gameObject.tag == "360blast") {
			gameOn.score+=1;
			if(lifebar.transform.localScale.x>0){
				if(bossmode==0){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-1 , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}
				else if(bossmode==1){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.5f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}
				else if(bossmode==2){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.2f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/bossblast" , typeof(GameObject)), transform.position, transform.rotation);
				}
			}
		}
	}
	
	/// <summary>
	/// Same Player and pbullet rules as OnCollisionEnter, for trigger colliders. There is no
	/// 360blast case here.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			if(lifebar.transform.localScale.x>0){
				if(bossmode==0){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-1 , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}
				else if(bossmode==1){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.1f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}	
				else if(bossmode==2){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.01f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/bossblast" , typeof(GameObject)), transform.position, transform.rotation);
				}			
				}
			
			
		}
		
		if (col.gameObject.tag == "pbullet") {
			gameOn.score+=1;
			if(lifebar.transform.localScale.x>0){
				if(bossmode==0){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-1 , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}
				else if(bossmode==1){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.1f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/starblast1" , typeof(GameObject)), transform.position, transform.rotation);
				}
				else if(bossmode==2){
					lifebar.transform.localScale=new Vector3(lifebar.transform.localScale.x-0.01f , lifebar.transform.localScale.y,lifebar.transform.localScale.z);
					Instantiate(Resources.Load("prefbs/bossblast" , typeof(GameObject)), transform.position, transform.rotation);
				}
			}
		}
	}
	
	public virtual void Main() {}
}
