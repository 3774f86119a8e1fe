using UnityEngine;

/// <summary>
/// Keeps the wave number and the enemy pattern, and starts the next wave once createobs1 has
/// spawned the whole wave and every enemy of it is dead.
/// </summary>
public class wave : MonoBehaviour {

	public static float number;
	public static float pattern = 1;
	// Use this for initialization
	void Start () {
		number = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (gameOn.alive == true && gameOn.gameStart == true) {
			if (createobs1.createobs == false && createobs1.enemyleft == 0) {
				number += 1;
				// Patterns run 1 to 10, then start again.
				pattern += 1;
				if (pattern > 10) pattern = 1;
				createobs1.enemylimit += 1;
				createobs1.enemycount = 0;
				createobs1.createobs = true;
			}
		}
	}
}
