/*
 * Serves as a ship-picker button. On release, an instance with playernumber 1 steps the static
 * playersShip.playerShip up and one with 2 steps it down, kept within 0 to 2. Pressing tints the
 * button red and releasing turns it white. The browsed index is saved to the "playerShip"
 * preference only when that ship is unlocked.
 */
using UnityEngine;
[System.Serializable]
public class selectPlayer : MonoBehaviour
{
    public float playernumber;

    public selectPlayer()
    {
        this.playernumber = 1;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Ship 0 needs no unlock, so whenever the browsed index is 0 it is saved every frame.
        if (playersShip.playerShip == 0)
            PlayerPrefs.SetFloat("playerShip", 0);

    }

    public virtual void OnMouseDown()
    {
        GetComponent<Renderer>().material.color = Color.red;
    }

    public virtual void OnMouseUp()
    {
        GetComponent<Renderer>().material.color = Color.white;

        if (playernumber==1)
        {
        // The index only increments from 0 or 1, so it never goes past 2.
        if (playersShip.playerShip < 2)
        {
            playersShip.playerShip += 1;
            if (playersShip.playerShip == 1)
                {
                    // Ship 1 is saved only when the stored best score is at least 10000 and
                    // "Ship1" is 1. Otherwise the display moves but the saved choice stays as it
                    // was.
                    if (PlayerPrefs.GetFloat("score") >= 10000)
                    	{
                    if (PlayerPrefs.GetFloat("Ship1") == 1)
                       PlayerPrefs.SetFloat("playerShip", playersShip.playerShip);
}
                }
            
            if (playersShip.playerShip == 2)
            {
                // Ship 2 needs a best score of at least 50000 and "Ship2" set to 1.
                if (PlayerPrefs.GetFloat("score") >= 50000)
					{
                if (PlayerPrefs.GetFloat("Ship2") == 1)
                    PlayerPrefs.SetFloat("playerShip", playersShip.playerShip);
}
            }

        }
        
        }

     else if (playernumber == 2)
     {
     if (!(playersShip.playerShip <= 0))
     {
     playersShip.playerShip -= 1;
     if (playersShip.playerShip == 1)
                {
                    if (PlayerPrefs.GetFloat("score") >= 10000)
					{
                    if (PlayerPrefs.GetFloat("Ship1") == 1)
                       PlayerPrefs.SetFloat("playerShip", playersShip.playerShip);
                    }
                }
            
            if (playersShip.playerShip == 2)
            {
                if (PlayerPrefs.GetFloat("score") >= 50000)
					{
                if (PlayerPrefs.GetFloat("Ship2") == 1)
                    PlayerPrefs.SetFloat("playerShip", playersShip.playerShip);
}
            }

        
        }
     
     
     }
    }

    public virtual void Main()
    {
    }

}
