/*
 * Drives one enemy. It keeps the enemy on the y = 0 plane, steers it toward the object named
 * Player until it is within a random distance, then spins and drifts sideways, and enables one of
 * three shoot points chosen by bossmode. Health is the x scale of lifebar: contact with the player
 * and hits from pbullet or 360blast shrink it by amounts that depend on bossmode, and Update
 * destroys the enemy once it reaches zero or below. Movement and shooting run only while
 * gameOn.alive and gameOn.gameStart are both true, but damage and the death check do not depend on
 * them.
 */
using UnityEngine;

public class enemy : MonoBehaviour {

    public GameObject lifebar;
    public GameObject lookk;
    bool die;
    float speed;
    float lerpspeed;
    float rol;
    float tim;
    public GameObject[] shootpoint;
    bool attack;
    public float hurt;
    /// <summary>
    /// Tier selector: 0, 1 or 2 picks the shoot point, the damage taken per hit and the blast
    /// prefab, and 2 also uses a longer stop distance; any other value matches none of the
    /// branches, so the enemy takes no damage and no shoot point is toggled.
    /// </summary>
    public float bossmode;
    float dist_lim;
    /// <summary>
    /// These are field defaults only, because Unity applies inspector-serialized values after
    /// construction and those override them.
    /// </summary>
    public enemy()
    {
        attack = true;
        hurt = 1;
    }
	// Use this for initialization
    void Start()
    {
        die = false;
        attack = true;
        // The int overloads of Random.Range exclude the maximum, so rol is -90 to 89 degrees per
        // second and speed is -10 to 9; a speed of 0 gives no sideways push at all.
        rol = Random.Range(-90, 90);
        lerpspeed = Random.Range(0.01f, 0.05f);
        speed = Random.Range(-10, 10);
        // Stop distance: 80 to 119 for bossmode 2, 60 to 79 otherwise.
        if (bossmode == 2) dist_lim = Random.Range(80,120);
        else dist_lim = Random.Range(60, 80);
    }
    /// <summary>
    /// Enables exactly one of shootpoint[0..2] to match bossmode and disables the other two, so the
    /// array needs at least three entries.
    /// </summary>
    void shoot()
    {
        if(bossmode==0)
        {
            shootpoint[0].SetActive(true);
            shootpoint[1].SetActive(false);
            shootpoint[2].SetActive(false);
        }
        if (bossmode == 1)
        {
            shootpoint[1].SetActive(true);
            shootpoint[0].SetActive(false);
            shootpoint[2].SetActive(false);

        }
        if (bossmode == 2)
        {
            shootpoint[2].SetActive(true);
            shootpoint[1].SetActive(false);
            shootpoint[0].SetActive(false);
        }
    
    }

	// Update is called once per frame
    void Update()
    {
        if (gameOn.alive == true && gameOn.gameStart == true && die == false)
        {
            // Pins y to 0 every frame, undoing any vertical drift caused by forces or collisions.
            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
            // Runs every frame, so changing bossmode at run time switches the active shoot point
            // on the next frame.
            shoot();
            GameObject m = GameObject.Find("Player");
            GameObject n = GameObject.Find("f3");
            if (m)
            {

                float dist = Vector3.Distance(transform.position, m.transform.position);
                float dist1 = Vector3.Distance(transform.position, n.transform.position);
                // LookAt followed by Translate along local z moves the enemy straight at the
                // player at 50 units per second; for example, from 100 units away with dist_lim
                // 70, the approach takes about 0.6 s.
                transform.LookAt(m.transform);
                if(dist > dist_lim)transform.Translate(0, 0, 50 * Time.deltaTime);
                if(dist <=dist_lim )
                {
                // Inside the range it turns by rol degrees per second after the LookAt and then
                // pushes along its local x, roughly across the line to the player.
                transform.Rotate(0, rol * Time.deltaTime, 0);
                // Force is added only while the rigidbody's speed is under 500, which caps how far
                // the drift can build up.
                if(GetComponent<Rigidbody>().velocity.magnitude<500)GetComponent<Rigidbody>().AddRelativeForce(speed*1000* Time.deltaTime, 0, 0);

                }
            }


        
	
        }

        // This check sits outside the game-state test, so an emptied lifebar removes the enemy
        // even when the game is not running; Destroy takes effect at the end of the frame, so the
        // decrement below still runs, and it never takes enemyleft below 0.
        if (lifebar.transform.localScale.x <= 0)
        {
            die = true;
            Destroy(gameObject);
	
            if (createobs1.enemyleft > 0)createobs1.enemyleft--;
        }
    
    }
    void OnCollisionEnter(Collision col)
    {
	    // The inner if has no braces, so it belongs to this tag test; player contact costs health
	    // but adds no score.
	    if (col.gameObject.tag == "Player")
        if (lifebar.transform.localScale.x > 0)
        {
            if (bossmode == 0)
            {
     
                Vector3 m = lifebar.transform.localScale;
                m.x -= 1;

                lifebar.transform.localScale = m;
                Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);

            }
            if (bossmode == 1)
            {

                Vector3 m = lifebar.transform.localScale;
                m.x -= 0.1f;

                lifebar.transform.localScale = m;
                Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);
            }
            if (bossmode == 2)
            {

                Vector3 m = lifebar.transform.localScale;
                m.x -= 0.01f;

                lifebar.transform.localScale = m;
                Instantiate(Resources.Load("prefbs/bossblast", typeof(GameObject)), transform.position, transform.rotation);
            
            }

        }
        // Score is added before the health check, so hits on an already-empty lifebar still count.
        if (col.gameObject.tag == "pbullet")
        {
            gameOn.score += 1;
            if (lifebar.transform.localScale.x > 0)
            {
                // With a lifebar x of 1, a bossmode 0 enemy dies to one bullet, bossmode 1 to
                // about ten and bossmode 2 to about a hundred.
                if (bossmode == 0)
                {
                    
                    Vector3 m = lifebar.transform.localScale;
                    m.x -= 1;

                    lifebar.transform.localScale = m;
                    Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);

                }
 
                if (bossmode == 1)
                {
                   
                    Vector3 m = lifebar.transform.localScale;
                    m.x -= 0.1f;

                    lifebar.transform.localScale = m;
                    Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);
          
                }
                if (bossmode == 2)
                {
                
                    Vector3 m = lifebar.transform.localScale;
                    m.x -= 0.01f;

                    lifebar.transform.localScale = m;
                    Instantiate(Resources.Load("prefbs/bossblast", typeof(GameObject)), transform.position, transform.rotation);
                
                }
            }
      
        }


        if (col.gameObject.tag == "360blast")
        {
            gameOn.score += 1;
            if (lifebar.transform.localScale.x > 0)
            {
                if (bossmode == 0)
                {
                    
                    Vector3 m = lifebar.transform.localScale;
                    m.x -= 1;

                    lifebar.transform.localScale = m;
                    Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);

                }

                // 360blast hits bosses harder than bullets do, so a lifebar x of 1 falls after two
                // hits in bossmode 1 and five in bossmode 2.
                if (bossmode == 1)
                {
                  
                    Vector3 m = lifebar.transform.localScale;
                    m.x -= 0.5f;

                    lifebar.transform.localScale = m;
                    Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);

                }
                if (bossmode == 2)
                {
                    
                    Vector3 m = lifebar.transform.localScale;
                    m.x -= 0.2f;

                    lifebar.transform.localScale = m;
                    Instantiate(Resources.Load("prefbs/bossblast", typeof(GameObject)), transform.position, transform.rotation);

                }
            }

        }
 
    }


    /// <summary>
    /// Trigger counterpart of the Player and pbullet rules above, with the same amounts; 360blast
    /// is handled only as a collision.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "enemy")
        {
        }
	    if (col.gameObject.tag == "Player")
		    if (lifebar.transform.localScale.x > 0)
		    {
			    if (bossmode == 0)
			    {
	
				    Vector3 m = lifebar.transform.localScale;
				    m.x -= 1;

				    lifebar.transform.localScale = m;
				    Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);

			    }
			    if (bossmode == 1)
			    {

				    Vector3 m = lifebar.transform.localScale;
				    m.x -= 0.1f;

				    lifebar.transform.localScale = m;
				    Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);
			    }
			    if (bossmode == 2)
			    {

				    Vector3 m = lifebar.transform.localScale;
				    m.x -= 0.01f;

				    lifebar.transform.localScale = m;
				    Instantiate(Resources.Load("prefbs/bossblast", typeof(GameObject)), transform.position, transform.rotation);
			    
			    }

		    }
	    if (col.gameObject.tag == "pbullet")
	    {
		    gameOn.score += 1;
		    if (lifebar.transform.localScale.x > 0)
		    {
			    if (bossmode == 0)
			    {
				    
				    Vector3 m = lifebar.transform.localScale;
				    m.x -= 1;

				    lifebar.transform.localScale = m;
				    Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);

			    }
	 
			    if (bossmode == 1)
			    {
			       
				    Vector3 m = lifebar.transform.localScale;
				    m.x -= 0.1f;

				    lifebar.transform.localScale = m;
				    Instantiate(Resources.Load("prefbs/starblast1", typeof(GameObject)), transform.position, transform.rotation);
	      
			    }
			    if (bossmode == 2)
			    {
				
				    Vector3 m = lifebar.transform.localScale;
				    m.x -= 0.01f;

				    lifebar.transform.localScale = m;
				    Instantiate(Resources.Load("prefbs/bossblast", typeof(GameObject)), transform.position, transform.rotation);
			    
			    }
		    }
	  
	    }

    
    }
}
