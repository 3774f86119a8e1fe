using UnityEngine;

/// <summary>
/// Holds the game mode that selectmode sets.
/// </summary>
public class mode : MonoBehaviour {

	public static float Gamemode;
}
