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
        var GO = b.transform.position.y;
        transform.position = new Vector3(transform.position.x, GO, transform.position.z);
        GO = b.transform.position.x;
        transform.position = new Vector3(GO, transform.position.y, transform.position.z);
        var a = 0;
        transform.position = new Vector3(transform.position.x, transform.position.y, a);
   
	
}
}
