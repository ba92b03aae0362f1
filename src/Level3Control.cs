/*
 * Runs the level 3 tile. On Start it compares id with SaveGame.GetUnlockLevel(), picks spLock or
 * spUnlock, stores the result in isLock and passes the inverse flag to the components on the three
 * linked objects. OnMouseDown acts only while isLock is false; it then plays audio, saves id and
 * loads Level3Game.
 */
using UnityEngine;

public class Level3Control : MonoBehaviour {
	
	public GameObject start11;
	public GameObject start12;
	public GameObject start13;
	
	SpriteRenderer spriteRender;
	public Sprite spLock;
	public Sprite spUnlock;
	
	private int id;
	private bool isLock = true;
	
	// Use this for initialization
	void Start () {
	
		spriteRender = GetComponent<SpriteRenderer>();
        
		id = 3;
		
		Init();
	}
	
	void Init()
	{
		int unlockLevel = SaveGame.GetUnlockLevel();
	
		if(id <= unlockLevel)
		{
			ChangSprite(false);
			isLock = false;
			
			Start31Control start31 = (Start31Control)start11.GetComponent("Start31Control");
			start31.ChangSprite(true);
	
			Start32Control start32 = (Start32Control)start12.GetComponent("Start32Control");
			start32.ChangSprite(true);
		
			Start33Control start33 = (Start33Control)start13.GetComponent("Start33Control");
			start33.ChangSprite(true);
		}
		else
		{
			ChangSprite(true);
			isLock = true;
			
			Start31Control start31 = (Start31Control)start11.GetComponent("Start31Control");
			start31.ChangSprite(false);
	
			Start32Control start32 = (Start32Control)start12.GetComponent("Start32Control");
			start32.ChangSprite(false);
		
			Start33Control start33 = (Start33Control)start13.GetComponent("Start33Control");
			start33.ChangSprite(false);
		}
	}

	/// <summary>
	/// The parameter hides the field of the same name, so this only swaps the sprite and Init sets
	/// isLock itself. If the renderer or either sprite is missing, the current sprite stays.
	/// </summary>
	public void ChangSprite(bool isLock)
	{
		if (spriteRender == null || spLock == null || spUnlock == null)
		{
			return;
		}
    
        if (isLock)
        {
            spriteRender.sprite = spLock;
        }
        else
        {
            spriteRender.sprite = spUnlock;
        }
	}
	
	void PlaySound()
	{
		if (audio == null)
		{
			return;
		}
		// Plays only when not muted and not already playing, so a second click does not restart
		// the clip.
		if (MyStatic.isMute == false)
		{
			if (!audio.isPlaying)
			{
				audio.Play();
			}    
		}
	}
    void OnMouseDown()
    {
		if(!isLock)
		{
			PlaySound();
            SaveGame.SaveCurrentLevel(id);
			Application.LoadLevel("Level3Game");
		}
    }
	

}
