/*
 * Controls the level 7 tile. Init, run from Start, compares id with the saved unlock value, sets
 * the sprite and isLock, and passes the opposite flag to the three linked components. While the
 * tile is unlocked, a click plays its sound, saves id through SaveGame and loads Level7Game.
 */
using UnityEngine;

public class Level7Control : MonoBehaviour {
	
	public GameObject start11;
	
	public GameObject start12;
	
	public GameObject start13;
	
	SpriteRenderer spriteRender;
	
	public Sprite spLock;
	
	public Sprite spUnlock;
	
	private int id;
	
	private bool isLock = true;
	// Use this for initialization
	void Start ()
    {
        // Cached first so the ChangSprite call inside Init can set the sprite.
        spriteRender = GetComponent<SpriteRenderer>();
        
		id = 7;
		
		Init();
	}
	
	void Init()
	{
          int unlockLevel = SaveGame.GetUnlockLevel();
        
		// With id 7, a saved 8 opens the tile and a saved 6 locks it.
		if(id <= unlockLevel)
		{
            ChangSprite(false);
            isLock = false;
	
			Start71Control start71 = (Start71Control)start11.GetComponent("Start71Control");
			start71.ChangSprite(true);	
	
			Start72Control start72 = (Start72Control)start12.GetComponent("Start72Control");
			start72.ChangSprite(true);		
		
			Start73Control start73 = (Start73Control)start13.GetComponent("Start73Control");
			start73.ChangSprite(true);			
			
		}
		else
		{
            ChangSprite(true);
            isLock = true;
			
			// Each linked object must carry the named component; a missing one makes the cast null
			// and the call throws.
			Start71Control start71 = (Start71Control)start11.GetComponent("Start71Control");
			start71.ChangSprite(false);	
	
			Start72Control start72 = (Start72Control)start12.GetComponent("Start72Control");
			start72.ChangSprite(false);		
		
			Start73Control start73 = (Start73Control)start13.GetComponent("Start73Control");
			start73.ChangSprite(false);	
			
		}

	}
	
	
	
	public void ChangSprite(bool isLock)
	{
		if (spriteRender == null || spUnlock == null || spLock == null)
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
			Application.LoadLevel("Level7Game");						
		}
    }
	

}
