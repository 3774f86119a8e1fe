/*
 * Spins the object by dir degrees per second. The z part is scaled by rollon, which the integer
 * Random.Range picks from -2 to 1, so some objects get no z spin at all.
 */
using UnityEngine;
[System.Serializable]
public class roll : MonoBehaviour
{
    public Vector3 dir;
    private float rollon;

    public roll()
    {
    }

    public virtual void Start()
    {
        this.rollon = Random.Range(-2, 2);
    }
    public virtual void Update()
    {
        this.transform.Rotate(new Vector3(dir.x, dir.y, dir.z * rollon) * Time.deltaTime);
    }

    public virtual void Main()
    {
    }

}
