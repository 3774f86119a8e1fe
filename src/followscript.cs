/*
 * Each frame, finds the object named followobj, matches its height, and while more than 10 units
 * away, faces it and closes a fraction speed of the remaining gap.
 */
using UnityEngine;

public class followscript : MonoBehaviour {

    GameObject lookat;
    public float speed;
    public string followobj;
    public followscript()
    {
        speed = 0.09f;
    }
	// Use this for initialization
    void Start()
    {
    }
	
	// Update is called once per frame
    void Update()
    {
        lookat = GameObject.Find(followobj);
        if (lookat)
        {
            transform.position = new Vector3(transform.position.x,lookat.transform.position.y,transform.position.z);
            float dist = Vector3.Distance(transform.position, lookat.transform.position);

            if (dist > 10)
            {
                transform.LookAt(lookat.transform);
                // A fixed per-frame Lerp fraction makes the easing depend on frame rate; with
                // speed 0.09, a 100-unit gap becomes 91 after one frame.
                transform.position = Vector3.Lerp(transform.position, lookat.transform.position, speed);
            }
        }
      
	
	}
}
