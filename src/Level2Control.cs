/*
 * Runs the level 2 tile of a level-select screen. Start reads the saved unlock value, shows the
 * lock or unlock sprite, sets isLock and updates the three linked objects. A click on an open tile
 * plays its sound, saves id and loads Level2Game.
 */
using UnityEngine;

public class Level2Control : MonoBehaviour
{
	public GameObject start11;
	public GameObject start12;
	public GameObject start13;
	SpriteRenderer spriteRender;
	public Sprite spLock;
	public Sprite spUnlock;
	
	private int id;
	private bool isLock = true;
	void Start()
    {
        // Fetched before Init because ChangSprite does nothing while spriteRender is null.
        spriteRender = GetComponent<SpriteRenderer>();
        
		id = 2;
		
		Init();
	}
	
	void Init()
	{
		int unlockLevel = SaveGame.GetUnlockLevel();
		
		// With id 2, a saved value of 2 or more opens the tile and a saved 1 keeps it locked.
		if(id <= unlockLevel)
		{
			ChangSprite(false);
			isLock = false;
			
			// The linked objects get true here while this tile itself gets false; each object must
			// carry the named component, or the cast yields null and the call throws.
			Start21Control start21 = (Start21Control)start11.GetComponent("Start21Control");
			start21.ChangSprite(true);	
			
			Start22Control start22 = (Start22Control)start12.GetComponent("Start22Control");
			start22.ChangSprite(true);		
			
			Start23Control start23 = (Start23Control)start13.GetComponent("Start23Control");
			start23.ChangSprite(true);				
		}
		else
		{
			ChangSprite(true);
			isLock = true;
			
			Start21Control start21 = (Start21Control)start11.GetComponent("Start21Control");
			start21.ChangSprite(false);	
			Start22Control start22 = (Start22Control)start12.GetComponent("Start22Control");
			start22.ChangSprite(false);		
			
			Start23Control start23 = (Start23Control)start13.GetComponent("Start23Control");
			start23.ChangSprite(false);			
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
		if (!isLock)
		{
			PlaySound();
            SaveGame.SaveCurrentLevel(id);
			Application.LoadLevel("Level2Game");						
		}
	}
}
