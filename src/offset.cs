/*
 * Scrolls the material's main texture vertically by 4 offset units per second since startup.
 */
using UnityEngine;

public class offset : MonoBehaviour {
	float scrollSpeed;
	public offset(){scrollSpeed=4;}
	void Update() {
		float offset = Time.time * scrollSpeed;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector3 (0, offset, 0);
	}
}
