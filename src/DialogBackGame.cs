using UnityEngine;

/// <summary>
/// Whether the pause/back dialog shows; GameScene toggles it and PlayerController reads it.
/// </summary>
public class DialogBackGame : MonoBehaviour {
	public static bool isActive;
}
