using UnityEngine;

/// <summary>
/// Fades the screen to a colour over fadeOutTime of game time, then loads the level; one fade at a
/// time. No renderer draws here, so the colour and the fade's progress are only kept.
/// </summary>
public class AutoFade : MonoBehaviour {
	private static AutoFade instance;
	private string levelName;
	private float fadeOutTime;
	private float time;
	public Color color;
	public float alpha;

	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color) {
		if (instance != null) return;
		instance = new GameObject ("AutoFade").AddComponent<AutoFade> ();
		instance.levelName = level;
		instance.fadeOutTime = fadeOutTime;
		instance.color = color;
	}

	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		alpha = time < fadeOutTime ? time / fadeOutTime : 1f;
		if (time >= fadeOutTime) {
			Application.LoadLevel (levelName);
		}
	}

	void OnDestroy() {
		instance = null;
	}
}
