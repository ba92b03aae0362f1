/*
 * Sets up the main menu. It forces an 800x480 fullscreen resolution, mutes the menu music to match
 * MyStatic.isMute, and sends Escape to an Android activity method.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour {
	void Awake() {
		Screen.SetResolution (800, 480, true);
	}

	// Use this for initialization
	void Start () {
		this.audio.mute = MyStatic.isMute;
		SettingSoundMenu ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			this.ExitGame();
		}
	}

	public void ExitGame() {
		// Uses Unity's Java bridge to call "showDialogGame" on the current Android activity, so
		// this works only in an Android build.
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("showDialogGame");
	}

	// setting sound
	public void SettingSoundMenu() {
		this.audio.mute = MyStatic.isMute;
	}
}
