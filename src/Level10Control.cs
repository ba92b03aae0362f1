/*
 * Drives the level-10 button on a level-select screen. On start it compares its fixed id with the
 * saved unlock level. It then shows a locked or unlocked sprite and passes the same state to the
 * three star objects. A click on an unlocked button records 10 as the current level and loads
 * "Level10Game".
 */
using UnityEngine;

public class Level10Control : MonoBehaviour {

	public GameObject star11;
	public GameObject star12;
	public GameObject star13;

	public Sprite spLock;
	public Sprite spUnLock;

	private SpriteRenderer spriteRender;
	private int id;
	private bool isLock = true;

	void Start () {
		spriteRender = GetComponent<SpriteRenderer> ();
		id = 10;
		Init ();
	}
	
	void Init() {
		int unlockLevel = SaveGame.GetUnlockLevel ();
		// The saved unlock level is at least 1, so with an unlock level of 9 this button stays
		// locked, and with 10 or more it opens.
		if (id <= unlockLevel) {
			ChangSprite (false);
			isLock = false;
			Start101Control start101Controll = (Start101Control)star11.GetComponent("Start101Control");
			start101Controll.ChangSprite(true);
			Start102Control start102Controll = (Start102Control)star12.GetComponent("Start102Control");
			start102Controll.ChangSprite(true);
			Start103Control start103Controll = (Start103Control)star13.GetComponent("Start103Control");
			start103Controll.ChangSprite(true);
		} else {
			ChangSprite(true);
			isLock = true;
			Start101Control start101Controll = (Start101Control)star11.GetComponent("Start101Control");
			start101Controll.ChangSprite(false);
			Start102Control start102Controll = (Start102Control)star12.GetComponent("Start102Control");
			start102Controll.ChangSprite(false);
			Start103Control start103Controll = (Start103Control)star13.GetComponent("Start103Control");
			start103Controll.ChangSprite(false);
		}
	}

	/// <summary>
	/// The parameter shadows the isLock field; true shows spLock and false shows spUnLock, and
	/// nothing changes if the renderer or either sprite is missing.
	/// </summary>
	public void ChangSprite(bool isLock) {
		if (spriteRender == null || spLock == null || spUnLock == null) return;
		spriteRender.sprite = isLock ? spLock : spUnLock;
	}

	void PlaySound() {
		if (audio == null) return;
		if (!MyStatic.isMute && !audio.isPlaying) {
			audio.Play ();
		}
	}

	/// <summary>
	/// Locked buttons ignore clicks. The current level is saved before the scene load so the next
	/// scene can read it back.
	/// </summary>
	void OnMouseDown() {
		if (!isLock) {
			this.PlaySound ();
			SaveGame.SaveCurrentLevel (id);
			Application.LoadLevel("Level10Game");
		}
	}
}
