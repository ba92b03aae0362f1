/*
 * Drives the level-1 button on the level-select screen in the same way. It unlocks when the saved
 * unlock level is at least 1, and it sets its three star objects to match. A click saves 1 as the
 * current level and loads "GameScene", whose Awake reads that value back.
 */
using UnityEngine;

public class Level1Control : MonoBehaviour {
	private int id;
	public GameObject start11;
	public GameObject start12;
	public GameObject start13;
	private bool isLock = true;
	private SpriteRenderer spriteRender;
	public Sprite spLock;
	public Sprite spUnlock;
	// Use this for initialization
	void Start () {
		spriteRender = GetComponent<SpriteRenderer> ();
		id = 1;
		Init ();
	}
	
	void Init() {
		int unlockLevel = SaveGame.GetUnlockLevel ();
		// GetUnlockLevel turns a missing or non-positive value into 1, so this branch runs on a
		// fresh save. It falls to the locked branch only when the read throws and -1 comes back.
		if (id <= unlockLevel) {
			ChangSprite (false);
			isLock = false;
			Start11Control start11Control = (Start11Control)start11.GetComponent("Start11Control");
			start11Control.ChangSprite(true);
			Start12Control start12Control = (Start12Control)start12.GetComponent("Start12Control");
			start12Control.ChangSprite(true);
			Start13Control start13Control = (Start13Control)start13.GetComponent("Start13Control");
			start13Control.ChangSprite(true);
		} else {
			ChangSprite(true);
			isLock = true;
			Start11Control start11Control = (Start11Control)start11.GetComponent("Start11Control");
			start11Control.ChangSprite(false);
			Start12Control start12Control = (Start12Control)start12.GetComponent("Start12Control");
			start12Control.ChangSprite(false);
			Start13Control start13Control = (Start13Control)start13.GetComponent("Start13Control");
			start13Control.ChangSprite(false);
		}
	}

	void println(string msg) {
		Debug.Log (msg);
	}

	/// <summary>
	/// The click sound is started just before LoadLevel, and it is skipped while muted or while the
	/// source is already playing.
	/// </summary>
	void OnMouseDown() {
		if (!isLock) {
			this.PlaySound ();
			SaveGame.SaveCurrentLevel (id);
			Application.LoadLevel("GameScene");
		}
	}

	void PlaySound() {
		if (audio == null) return;
		if (!MyStatic.isMute && !audio.isPlaying) {
			audio.Play ();
		}
	}

	/// <summary>
	/// Called from Init with the opposite of the unlocked state: true selects spLock, false selects
	/// spUnlock.
	/// </summary>
	public void ChangSprite(bool isLock) {
		if (spriteRender == null || spLock == null || spUnlock == null) return;
		spriteRender.sprite = isLock ? spLock : spUnlock;
	}
}
