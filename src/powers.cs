/*
 * Times the active power-up. While the static poweron flag is set, it adds seconds to tim; once
 * tim passes ptim, it clears the power. The limit is 5 seconds for kinds 0 and 3 and 20 for kinds
 * 1 and 2, and it is reselected from kind every frame.
 */
using UnityEngine;
[System.Serializable]
public class powers : MonoBehaviour
{
    public static float kind;
    private float tim;
    public static bool poweron;
    private float ptim;

    public powers()
    {
        this.ptim = 5;
    }

    static powers()
    {
    }

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (powers.poweron == true)
        {
            this.tim = this.tim + 1 * Time.deltaTime;
            // When time runs out, kind goes back to 0 and createpower is allowed to spawn the next
            // pickup.
            if (this.tim > this.ptim)
            {
                this.tim = 0;
                powers.poweron = false;
                powers.kind = 0;
                createpower.powerup = true;
            }

        }

        // The limit is recomputed after the timer check, so a change of kind takes effect on the
        // next frame.
        if (powers.kind == 0 || powers.kind == 3)
            this.ptim = 5;

        if (powers.kind == 1 || powers.kind == 2)
            this.ptim = 20;

    }

    public virtual void Main()
    {
    }

}
