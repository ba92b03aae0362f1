/*
 * Applies the same lock logic for level 5. Start caches the SpriteRenderer, fixes id at 5 and
 * calls Init, which reads SaveGame.GetUnlockLevel() once. The result sets both the tile sprite and
 * isLock, and the three star components get the inverse flag. Only a click on an unlocked tile
 * reaches PlaySound, SaveCurrentLevel and the load of Level5Game.
 */
using UnityEngine;

public class Level5Control : MonoBehaviour {
	
	public GameObject star11;
	public GameObject star12;
	public GameObject star13;
	public Sprite spLock;
	public Sprite spUnLock;
	SpriteRenderer spriteRender;
	
	private int id;
	private bool isLock = true;
	
	
	// Use this for initialization
	void Start () {	
	
		spriteRender = GetComponent<SpriteRenderer>();
        
		// id must be set before Init, since the comparison there uses it; left at 0, any saved
		// value of 0 or more would open the tile.
		id = 5;
		
		Init();	
	}
	
	void Init()
	{
		int unlockLevel = SaveGame.GetUnlockLevel();
		
		if(id <= unlockLevel)
		{
			ChangSprite(false);
			
			isLock = false;
			
			Start51Control start51_Script = (Start51Control)star11.GetComponent("Start51Control");
			start51_Script.ChangSprite(true);
			
			Start52Control start52_Script = (Start52Control)star12.GetComponent("Start52Control");
			start52_Script.ChangSprite(true);
			
			Start53Control start53_Script = (Start53Control)star13.GetComponent("Start53Control");
			start53_Script.ChangSprite(true);
		}
		else
		{
			ChangSprite(true);
			
			isLock = true;
			
			Start51Control start51_Script = (Start51Control)star11.GetComponent("Start51Control");
			start51_Script.ChangSprite(false);
			
			Start52Control start52_Script = (Start52Control)star12.GetComponent("Start52Control");
			start52_Script.ChangSprite(false);
			
			Start53Control start53_Script = (Start53Control)star13.GetComponent("Start53Control");
			start53_Script.ChangSprite(false);
		}
	}
	
	
	
	public void ChangSprite(bool isLock)
	{
		// A missing sprite or renderer makes this a silent no-op.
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
            
			Application.LoadLevel("Level5Game");						
		}
    }
    

}
