/// <summary>
/// Moves a projectile forward each frame, destroys it after two seconds, and when a trigger hit is
/// an enemy, block or stone, spawns the blast prefab at its pose and destroys it.
/// </summary>
[System.Serializable]
public class bullet1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject blast;

    // Use this for initialization
    public virtual void Start()
    {
        UnityEngine.Object.Destroy(gameObject, 2);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Scaled by deltaTime, so the speed is 200 units per second along local z, and a
        // two-second life covers about 400 units.
        transform.Translate(0, 0, 200 * UnityEngine.Time.deltaTime);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.name == "enemy(Clone)" || col.gameObject.tag == "enemy" || col.gameObject.tag == "block")
        {
            UnityEngine.Object.Instantiate(blast, transform.position, transform.rotation); ;
            UnityEngine.Object.Destroy(gameObject);
        }

        if (col.gameObject.tag == "stone")
        {
            UnityEngine.Object.Instantiate(blast, transform.position, transform.rotation); ;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
