/*
 * Shows the saved ship in play and sets how much an enemy bullet hurts it. Start reads jet_i from
 * the "playerShip" preference, and each frame the object activates only that jet entry and sets
 * player.hurt to 0.1, 0.05 or 0.01 for ships 0, 1 and 2.
 */
using UnityEngine;
[System.Serializable]
public class selectjet1 : MonoBehaviour
{
    public GameObject[] jet;
    private float i;
    public float jet_i;

    public selectjet1()
    {
    }

    public virtual void Start()
    {
        jet_i = PlayerPrefs.GetFloat("playerShip");
    }

    public virtual void Update()
    {
        this.i = 0;
        for (; this.i < 3; this.i = this.i + 1)
            if (jet_i == i)
                this.jet[((int)(this.jet_i))].SetActive(true);
            else 
                this.jet[((int)(this.i))].SetActive(false);

        if (PlayerPrefs.GetFloat("playerShip") == 0)
            player.hurt = 0.1f;

        if (PlayerPrefs.GetFloat("playerShip") == 1)
            player.hurt = 0.05f;

        if (PlayerPrefs.GetFloat("playerShip") == 2)
            player.hurt = 0.01f;

    }

    public virtual void Main()
    {
    }

}
