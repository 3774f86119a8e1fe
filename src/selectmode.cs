/*
 * Works as a mode button. Pressing tints it red; releasing turns it white, stores modenum in
 * mode.Gamemode and, for modes 1 and 2, sets player.controls to 2, which is tilt steering.
 */
using UnityEngine;
[System.Serializable]
public class selectmode : MonoBehaviour
{
    public int modenum;

    public selectmode()
    {
    }

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        GetComponent<Renderer>().material.color = Color.white;
                mode.Gamemode = modenum;
        if (this.modenum == 1)
            player.controls = 2;

        if (this.modenum == 2)
            player.controls = 2;

    }

    public virtual void OnMouseDown()
    {
                        GetComponent<Renderer>().material.color = Color.red;

    }

    public virtual void Main()
    {
    }

}
