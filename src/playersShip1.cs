/*
 * Uses the same three-way ship display as playersShip, but takes the index from the saved
 * "playerShip" preference. It therefore shows the ship last stored by selectPlayer, not the one
 * being browsed.
 */
using UnityEngine;
[System.Serializable]
public class playersShip1 : MonoBehaviour
{
    public GameObject[] Ships;
    private float i;

    public playersShip1()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.i = 0;
        for (; this.i <= 2; this.i = this.i + 1)
            if (this.i == PlayerPrefs.GetFloat("playerShip"))
                this.Ships[((int)(PlayerPrefs.GetFloat("playerShip")))].SetActive(true);
            else 
                this.Ships[((int)(this.i))].SetActive(false);

    }

    public virtual void Main()
    {
    }

}
