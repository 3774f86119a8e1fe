/*
 * Has no behaviour: every method body is empty.
 */
using UnityEngine;
[System.Serializable]
public class selectcontrols : MonoBehaviour
{
    public selectcontrols()
    {
    }

    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
