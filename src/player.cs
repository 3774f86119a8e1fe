/*
 * Drives the player's jet each frame while the game runs. It moves the jet forward at a fixed
 * speed, turns it from keyboard, mouse or tilt input depending on the static controls value, and
 * banks the child jetbody by a roll angle. It reads powers.kind to switch its collider off during
 * power-ups and to spawn a one-off blast, and it reads the gameOn flags to know when to act.
 * Collisions and trigger hits shrink or grow the x scale of lifebar, which serves as health.
 * Update ends the run when that scale reaches zero, clears the gameOn flags and stores a new best
 * score in PlayerPrefs.
 */
using UnityEngine;
[System.Serializable]
public class player : MonoBehaviour
{
    /// <summary>
    /// Shared steering mode: 0 is arrow keys, 1 is mouse halves and 2 is device tilt. selectmode
    /// and selectjet1 set these statics from other scripts.
    /// </summary>
    public static float controls = 2;
    public GameObject lifebar;
    private bool die;
    public GameObject jetbody;
    /// <summary>
    /// Current bank angle of jetbody around z, in degrees.
    /// </summary>
    private float roll;
    private float rolly;
    /// <summary>
    /// Frame counter used while kind is 3. It is capped at 10 and reset to 0 whenever kind returns
    /// to 0.
    /// </summary>
    private float ptim;
    /// <summary>
    /// Lifebar amount lost per enemy bullet. selectjet1 sets it per ship: 0.1, 0.05 or 0.01.
    /// </summary>
    public static float hurt = 0.1f;
    public float control_num;

    public player()
    {
    }

    public virtual void Start()
    {
        die = false;
        // 180 is the level, unrolled angle for the jet body's z axis; steering moves it toward 160
        // on right turns and 200 on left ones, and back.
        this.roll = 180;
        // Replaces any value written to the static before this Start runs, so the inspector's
        // control_num wins at startup.
        controls = control_num;
        this.ptim = 0;
    }
    public virtual void Update()
    {
        // Nothing moves until both flags are set; once the game is over alive goes false, so this
        // whole update stops.
        if (gameOn.alive == true && gameOn.gameStart == true)
        {
            float halfWidth;
            Vector3  position =  this.transform.position;
            Vector3  anglesZ;
            Vector3  anglesX;
            Vector3  keyVelocity;
            Vector3  mouseVelocity;
            // Forces y back to 0 every frame, which keeps the jet on one flat plane even if
            // physics pushes it up or down.
            position.y = 0;
            this.transform.position = position;
            if (!die)
            {
                if (powers.kind == 0)
                {
                    // Kind 0 means no power is active. The collider comes back on, and the counter
                    // resets so the next kind 3 power fires its blast again.
                    this.GetComponent<Collider>().enabled = true;
                    ptim = 0;
                }

                // With the collider off, none of the collision or trigger handlers below run, so
                // the jet takes no damage and collects no pickups.
                if (powers.kind == 2)
                    this.GetComponent<Collider>().enabled = false;

                if (powers.kind == 3)
                {
                    this.GetComponent<Collider>().enabled = false;
                    // The counter rises by one per frame up to 10. It equals 2 on exactly one
                    // frame, so each kind 3 power spawns a single blast at the jet.
                    if (ptim < 10)
                        ptim += 1;

                    if (ptim == 2)
                        Object.Instantiate(Resources.Load("prefbs/360blaast", typeof(GameObject)), this.transform.position, this.transform.rotation);
                }

                // The z bank and the x angle are written in two separate steps; the y heading is
                // left as the transform's rotation made it.
                anglesZ = jetbody.transform.eulerAngles;
                anglesZ.z = this.roll;
                jetbody.transform.eulerAngles = anglesZ;
                anglesX = jetbody.transform.eulerAngles;
                anglesX.x = this.rolly;
                jetbody.transform.eulerAngles = anglesX;
                // Flies forward along local z at 75 units per second, whatever the input.
                this.transform.Translate(0, 0, 75 * Time.deltaTime);
                if (player.controls == 0)
                    if (Input.GetKey(KeyCode.RightArrow))
                    {
                        // Turns at 200 degrees per second. The bank changes by 1 per frame without
                        // time scaling, so going from 180 to the 160 limit always takes 20 frames.
                        this.transform.Rotate(0, 200 * Time.deltaTime, 0);
                        if (this.roll > 160)
                            this.roll -= 1;
                    }
                    else 
                        if (Input.GetKey(KeyCode.LeftArrow))
                        {
                            this.transform.Rotate(0, -200 * Time.deltaTime, 0);
                            if (this.roll < 200)
                                this.roll += 1;
                        }
                        else 
                        {
                            // With no key held, the bank snaps back to level and the y angular
                            // velocity is cleared, so leftover physics spin does not keep turning
                            // the jet.
                            this.roll = 180;
                            keyVelocity = this.GetComponent<Rigidbody>().angularVelocity;
                            keyVelocity.y = 0;
                            this.GetComponent<Rigidbody>().angularVelocity = keyVelocity;
                        }

                if (player.controls == 1)
                {
                    // Integer division floors odd widths; for example, 1281 gives 640. A press
                    // right of this line turns right, and a press left of it turns left.
                    halfWidth = Screen.width / 2;
                    if (Input.GetMouseButton(0))
                        if (Input.mousePosition.x > halfWidth)
                        {
                            this.transform.Rotate(0, 200 * Time.deltaTime, 0);
                            if (this.roll > 160)
                                this.roll -= 1;
                        }
                        else 
                            if (Input.mousePosition.x < halfWidth)
                            {
                                this.transform.Rotate(0, -200 * Time.deltaTime, 0);
                                if (this.roll < 200)
                                    this.roll += 1;
                            }
                            else 
                                this.roll = 180;
                    else 
                    {
                        // No button is held, so only the y spin is cleared. The bank angle is left
                        // at whatever it last reached.
                        mouseVelocity = this.GetComponent<Rigidbody>().angularVelocity;
                        mouseVelocity.y = 0;
                        this.GetComponent<Rigidbody>().angularVelocity = mouseVelocity;
                    }

                }

                if (player.controls == 2)
                {
                    // Turn rate and bank both follow the tilt and are not clamped. For example,
                    // acceleration.x 0.5 turns 200 degrees per second and sets roll to 180 - 25 =
                    // 155.
                    this.transform.Rotate(0, Input.acceleration.x * 400 * Time.deltaTime, 0);
                    this.roll = 180 + -Input.acceleration.x * 50;
                }

                // Zero or any negative width ends the run. This block runs once, because alive
                // becomes false and the whole of Update stops.
                if (!(this.lifebar.transform.localScale.x > 0))
                {
                    gameOn.GameOver = true;
                    gameOn.alive = false;
                    jetbody.SetActive(false);
                    this.GetComponent<Collider>().enabled = false;
                    // GetFloat returns 0 for a missing key, so the first positive score is always
                    // stored.
                    if (gameOn.score > PlayerPrefs.GetFloat("score"))
                        PlayerPrefs.SetFloat("score", gameOn.score);

                }

            }

        }

    }

    /// <summary>
    /// Enemy and block contacts remove 1 from the bar; enemy bullets remove hurt. The guard is
    /// checked only before subtracting, so the bar can drop below zero (0.3 - 1 = -0.7), and the
    /// next Update then ends the run.
    /// </summary>
    public virtual void OnCollisionEnter(Collision col)
    {
        Vector3  enemyScale;
        Vector3  blockScale;
        Vector3  bulletScale;
        if (col.gameObject.tag == "enemy")
        {
            Object.Instantiate(Resources.Load("prefbs/starblast2", typeof(GameObject)), this.transform.position, this.transform.rotation);
            if (!(this.lifebar.transform.localScale.x <= 0))
            {
                enemyScale = this.lifebar.transform.localScale;
                enemyScale.x -= 1;
                this.lifebar.transform.localScale = enemyScale;
            }

        }

        if (col.gameObject.tag == "block")
        {
            Object.Instantiate(Resources.Load("prefbs/starblast2", typeof(GameObject)), this.transform.position, this.transform.rotation);
            if (!(this.lifebar.transform.localScale.x <= 0))
            {
                blockScale = this.lifebar.transform.localScale;
                blockScale.x -= 1;
                this.lifebar.transform.localScale = blockScale;
            }

        }

        if (col.gameObject.tag == "ebullet")
        {
            Object.Instantiate(Resources.Load("prefbs/starblast2", typeof(GameObject)), this.transform.position, this.transform.rotation);
            if (!(this.lifebar.transform.localScale.x <= 0))
            {
                bulletScale = this.lifebar.transform.localScale;
                bulletScale.x -= player.hurt;
                this.lifebar.transform.localScale = bulletScale;
            }

        }

    }

    /// <summary>
    /// Trigger counterpart of OnCollisionEnter: it applies the same damage rules and also handles
    /// life pickups.
    /// </summary>
    public virtual void OnTriggerEnter(Collider col)
    {
        Vector3  lifeScale;
        Vector3  capScale;
        Vector3  enemyScale;
        Vector3  blockScale;
        Vector3  bulletScale;
        if (col.gameObject.tag == "life")
        {
            Object.Instantiate(Resources.Load("prefbs/starblast", typeof(GameObject)), this.transform.position, this.transform.rotation);
            // A life pickup adds 0.5 only when the bar is below 1, and the next check caps it at
            // 1. For example, 0.7 becomes 1.2 and is then capped to 1, while 0.4 becomes 0.9.
            if (!(this.lifebar.transform.localScale.x >= 1f))
            {
                lifeScale = this.lifebar.transform.localScale;
                lifeScale.x += 0.5f;
                this.lifebar.transform.localScale = lifeScale;
            }

            if (this.lifebar.transform.localScale.x > 1f)
            {
                capScale = this.lifebar.transform.localScale;
                capScale.x = 1f;
                this.lifebar.transform.localScale = capScale;
            }

        }

        if (col.gameObject.tag == "enemy")
        {
            Object.Instantiate(Resources.Load("prefbs/starblast2", typeof(GameObject)), this.transform.position, this.transform.rotation);
            if (!(this.lifebar.transform.localScale.x <= 0))
            {
                enemyScale = this.lifebar.transform.localScale;
                enemyScale.x -= 1;
                this.lifebar.transform.localScale = enemyScale;
            }

        }

        if (col.gameObject.tag == "block")
        {
            Object.Instantiate(Resources.Load("prefbs/starblast2", typeof(GameObject)), this.transform.position, this.transform.rotation);
            if (!(this.lifebar.transform.localScale.x <= 0))
            {
                blockScale = this.lifebar.transform.localScale;
                blockScale.x -= 1;
                this.lifebar.transform.localScale = blockScale;
            }

        }

        if (col.gameObject.tag == "ebullet")
        {
            Object.Instantiate(Resources.Load("prefbs/starblast2", typeof(GameObject)), this.transform.position, this.transform.rotation);
            if (!(this.lifebar.transform.localScale.x <= 0))
            {
                bulletScale = this.lifebar.transform.localScale;
                bulletScale.x -= player.hurt;
                this.lifebar.transform.localScale = bulletScale;
            }

        }

    }

    public virtual void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "enemy")
        {
        }

    }

    public virtual void Main()
    {
    }

}
