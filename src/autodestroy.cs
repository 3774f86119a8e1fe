/*
 * Schedules its own GameObject's destruction tim seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class autodestroy : MonoBehaviour {
	public float tim=0;
	// Use this for initialization
	public virtual void Start () {
		Destroy (gameObject, tim);
	}

	public virtual void Update () {

	}
	
	public virtual void Main() {}
}
