/*
 * Handles the level 8 tile. Start sets id to 8 and calls Init, which reads
 * SaveGame.GetUnlockLevel() once, and the tile is open only when 8 is at most that value. An open
 * tile shows spUnlock and sends true to the linked Start81Control to Start83Control; a locked one
 * shows spLock and sends false. OnMouseDown then plays audio, saves id and loads Level8Game, for
 * open tiles only.
 */
using UnityEngine;

public class Level8Control : MonoBehaviour {
	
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
        spriteRender = GetComponent<SpriteRenderer>();

		id = 8;
		
		Init();
	}
	
	void Init()
	{
    
		int unlockLevel = SaveGame.GetUnlockLevel();
		
		if(id <= unlockLevel)
		{
            ChangSprite(false);
            isLock = false;
		
			Start81Control start81 = (Start81Control)start11.GetComponent("Start81Control");
			start81.ChangSprite(true);	
	
			Start82Control start82 = (Start82Control)start12.GetComponent("Start82Control");
			start82.ChangSprite(true);		
		
			Start83Control start83 = (Start83Control)start13.GetComponent("Start83Control");
			start83.ChangSprite(true);			
		}
		else
		{
            ChangSprite(true);
            isLock = true;
			
			Start81Control start81 = (Start81Control)start11.GetComponent("Start81Control");
			start81.ChangSprite(false);	
	
			Start82Control start82 = (Start82Control)start12.GetComponent("Start82Control");
			start82.ChangSprite(false);		
		
			Start83Control start83 = (Start83Control)start13.GetComponent("Start83Control");
			start83.ChangSprite(false);	
			
		}
	}
	
	
	
	/// <summary>
	/// The argument shadows the isLock field, so the click gate is not touched here.
	/// </summary>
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
		
		// Silent while MyStatic.isMute is true; otherwise it starts the clip unless it is already
		// playing.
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
            
			Application.LoadLevel("Level8Game");						
		}
    }
	

}
