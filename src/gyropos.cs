using UnityEngine;

/// <summary>
/// Copies b's x and y each frame and pins this object to z = 0.
/// </summary>
public class gyropos : MonoBehaviour {
    public GameObject b;
// Use this for initialization
void Start () {
	
}

// Update is called once per frame
void Update () {
        transform.position = new Vector3(transform.position.x, b.transform.position.y, transform.position.z);
        transform.position = new Vector3(b.transform.position.x, transform.position.y, transform.position.z);
        transform.position = new Vector3(transform.position.x, transform.position.y, 0);
   
	
}
}
