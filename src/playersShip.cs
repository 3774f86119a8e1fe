/*
 * Shows one of three ship objects each frame, picked by the static playerShip index that
 * selectPlayer steps up and down. Start also resets Time.timeScale to 1.
 */
using UnityEngine;
[System.Serializable]
public class playersShip : MonoBehaviour
{
    public GameObject[] Ships;
    private float i;
    public static float playerShip;

    public playersShip()
    {
    }

    static playersShip()
    {
    }

    public virtual void Start()
    {
        Time.timeScale = 1;
    }
    public virtual void Update()
    {
        this.i = 0;
        for (; this.i <= 2; this.i = this.i + 1)
            if (this.i == playersShip.playerShip)
                this.Ships[((int)(playersShip.playerShip))].SetActive(true);
            else 
                this.Ships[((int)(this.i))].SetActive(false);

    }

    public virtual void Main()
    {
    }

}
