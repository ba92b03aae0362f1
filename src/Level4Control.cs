/*
 * Controls the level 4 tile and its three star objects, star11 to star13. Init runs once from
 * Start. When id 4 is at most the saved unlock value, the tile shows spUnLock, clears isLock and
 * sends true to each star's ChangSprite; otherwise it shows spLock and sends false. Clicking an
 * open tile loads Level4Game.
 */
using UnityEngine;

public class Level4Control : MonoBehaviour {
	
	public GameObject star11;
	
	public GameObject star12;
	
	public GameObject star13;
	
	SpriteRenderer spriteRender;
	
	public Sprite spLock;
	
	public Sprite spUnLock;
	
	private int id;
	
	private bool isLock = true;
	
	// Use this for initialization
	void Start () {
	
		spriteRender = GetComponent<SpriteRenderer>();
        
		id = 4;
		
		Init();		
	}
	
	void Init()
	{
		int unlockLevel = SaveGame.GetUnlockLevel();
		
		// Example: a saved value of 4 opens this tile, while 3 keeps it locked and clicks are
		// ignored.
		if(id <= unlockLevel)
		{
			ChangSprite(false);
			
			isLock = false;
			
			Start41Control start41_Script = (Start41Control)star11.GetComponent("Start41Control");
			start41_Script.ChangSprite(true);
			
			Start42Control start42_Script = (Start42Control)star12.GetComponent("Start42Control");
			start42_Script.ChangSprite(true);
			
			Start43Control start43_Script = (Start43Control)star13.GetComponent("Start43Control");
			start43_Script.ChangSprite(true);
			
		}
		else
		{
			ChangSprite(true);
			
			isLock = true;
			
			Start41Control start41_Script = (Start41Control)star11.GetComponent("Start41Control");
			start41_Script.ChangSprite(false);
			
			Start42Control start42_Script = (Start42Control)star12.GetComponent("Start42Control");
			start42_Script.ChangSprite(false);
			
			Start43Control start43_Script = (Start43Control)star13.GetComponent("Start43Control");
			start43_Script.ChangSprite(false);
			
		}
	}
	public void ChangSprite(bool isLock)
	{
		if (spLock == null || spriteRender == null || spUnLock == null)
		{
			return;
		}
        if (isLock)
        {
            spriteRender.sprite = spLock;
        }
        else
        {
            spriteRender.sprite = spUnLock;
        }
	}
	void PlaySound()
	{
		// audio is the GameObject's AudioSource through the legacy shortcut; without one there is
		// nothing to play.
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
            
            // The id is stored before LoadLevel replaces the scene.
            SaveGame.SaveCurrentLevel(id);
            
			Application.LoadLevel("Level4Game");						
		}
    }
}
