/*
 * Shows "Lvl: " plus the saved current level in a GUIText. The field is static, so the last
 * instance to wake receives UpdateText calls.
 */
using UnityEngine;

public class TextLevel : MonoBehaviour {
	private static GUIText guiText;

	// Use this for initialization
	void Start () {
	
	}

	void Awake() {
		guiText = GetComponent<GUIText>();
        UpdateText(SaveGame.GetCurrentLevel());
	}

	public static void UpdateText(int level) {
		guiText.text = "Lvl: " + level;
	}

}
