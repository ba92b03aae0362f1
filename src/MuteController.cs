/*
 * A menu mute button. A click flips the global mute flag, swaps its icon and re-applies mute to
 * the MenuScene component on the main camera.
 */
using UnityEngine;

public class MuteController : MonoBehaviour {
	private SpriteRenderer render;
	public Sprite soundOn;
	public Sprite soundOff;
	// Use this for initialization
	void Start () {
		render = gameObject.GetComponent<SpriteRenderer>();
		UpdateMute (MyStatic.isMute);
	}
	
	void OnMouseDown() {
		// The click sound is played before the flag flips, so it sounds when muting and stays
		// silent when unmuting.
		this.PlaySound ();
		this.SettingSound ();
	}

	void PlaySound() {
		if (audio == null) return;
		if (!MyStatic.isMute && !audio.isPlaying) {
			audio.Play ();
		}
	}

	void SettingSound() {
		MyStatic.isMute = !MyStatic.isMute;
		this.UpdateMute (MyStatic.isMute);
		MenuScene menu = (MenuScene)Camera.main.GetComponent ("MenuScene");
		menu.SettingSoundMenu ();
	}

	public void UpdateMute(bool isMute) {
		render.sprite = isMute ? soundOff : soundOn;
	}
}
