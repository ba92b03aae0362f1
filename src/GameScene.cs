/*
 * Runs a gameplay scene. On load it resets the shared MyStatic flags and the paused state. Each
 * frame it turns a click on the sound or pause button, or the Escape key, into a mute toggle or a
 * pause-dialog toggle.
 */
using UnityEngine;

public class GameScene : MonoBehaviour {
	public GameObject settingSound;
	public GameObject dialog;
	public GameObject btnPause;

	void Awake() {
		MyStatic.level = 1;
		SaveGame.SaveLevel (MyStatic.level);
		// Time.timeScale is global and outlives scene loads, so it is reset here in case the scene
		// is entered while the game is frozen.
		Time.timeScale = 1;
		MyStatic.currentLevel = SaveGame.GetCurrentLevel();
		MyStatic.countEnemy = 0;
		MyStatic.isBossShow = false;
		MyStatic.isPauseGame = false;
		MyStatic.isCompolate = false;
		MyStatic.isThongBaoBoss = false;
		MyStatic.isThongBaoChiDan = false;
        DialogBackGame.isActive = false;
    }

    void Start() {
		SettingSoundForGame ();
	}
	
	void Update() {
		if (Input.GetMouseButtonDown (0)) {
			Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// A zero-length ray only reports a collider lying under the touch point, which works
			// as a 2D hit test.
			RaycastHit2D raycast = Physics2D.Raycast((Vector2)touchPosition, Vector2.zero); 
			if(raycast){
				if(raycast.collider != null){
					// Buttons are matched by name, so two objects sharing a button's name would
					// both trigger it.
					if(raycast.collider.name.Equals(settingSound.name)){
						MyStatic.isMute = !MyStatic.isMute;
						SettingSound mSound = (SettingSound)settingSound.GetComponent("SettingSound");
						mSound.UpdateSetting(MyStatic.isMute);
						this.SettingSoundForGame();
					}
					if(raycast.collider.name.Equals(btnPause.name)) {
						this.ShowDialog();
					}
				}
			}
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			ShowDialog();
		}
	}

	/// <summary>
	/// Each call flips the dialog, the pause icon and the time scale together, so a second Escape
	/// or pause click undoes the first.
	/// </summary>
	void ShowDialog() {
		DialogBackGame.isActive = !DialogBackGame.isActive;
		dialog.SetActive (DialogBackGame.isActive);
		this.UpdatePause (DialogBackGame.isActive);
		if (DialogBackGame.isActive) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}

	void UpdatePause(bool isPause) {
		PauseControl p = (PauseControl)btnPause.GetComponent ("PauseControl");
		p.UpdateIcon (isPause);
	}

	void SettingSoundForGame() {
		this.audio.mute = MyStatic.isMute;
	}
}
