/*
 * Grows the object's uniform scale from 0 by 80 per second while spinning it 10 degrees per
 * second. Past blastlimit, it deactivates the object and resets the scale, so reactivating replays
 * the expansion.
 */
using UnityEngine;

[System.Serializable]
public class e : MonoBehaviour {
	public float blastlimit = 80;
	private float shieldscale = 1;
	// Use this for initialization
    public virtual void Start () {
		shieldscale =0;
	}
	
	// Update is called once per frame
    public virtual void Update () {
		transform.localScale=new Vector3(shieldscale , shieldscale , shieldscale);
		transform.Rotate(0,10 * Time.deltaTime,0);
		shieldscale+=80 * Time.deltaTime;
		if(shieldscale>blastlimit){
			gameObject.SetActive (false);
			shieldscale = 0;
		}
	}
	
	public virtual void Main() {}
}
