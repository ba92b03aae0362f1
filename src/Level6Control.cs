/*
 * Manages the level 6 tile on the level-select screen. Start caches the renderer, sets id to 6 and
 * runs Init, which opens the tile when 6 is at most SaveGame.GetUnlockLevel() and keeps it locked
 * otherwise. That choice sets the tile sprite, the isLock field that gates clicks, and the inverse
 * flag on Start61Control, Start62Control and Start63Control. An open tile loads the Level6Scene
 * scene when clicked.
 */
using UnityEngine;

public class Level6Control : MonoBehaviour {
	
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
        
		id = 6;
		
		Init();
	}
	
	void Init()
	{
        int unlockLevel = SaveGame.GetUnlockLevel();
        
		// A saved value of 6 opens this tile; 5 leaves it locked.
		if (id <= unlockLevel)
		{
            ChangSprite(false);
            isLock = false;

            Start61Control start61 = (Start61Control)start11.GetComponent("Start61Control");
            start61.ChangSprite(true);
            
            Start62Control start62 = (Start62Control)start12.GetComponent("Start62Control");
            start62.ChangSprite(true);
			
            Start63Control start63 = (Start63Control)start13.GetComponent("Start63Control");
            start63.ChangSprite(true);
			
		}
		else
		{
            ChangSprite(true);
            isLock = true;

            Start61Control start61 = (Start61Control)start11.GetComponent("Start61Control");
            start61.ChangSprite(false);
            
            Start62Control start62 = (Start62Control)start12.GetComponent("Start62Control");
            start62.ChangSprite(false);
            
            Start63Control start63 = (Start63Control)start13.GetComponent("Start63Control");
            start63.ChangSprite(false);
			
		}
	}
	
	
	
	/// <summary>
	/// Writes msg to the Unity console through Debug.Log.
	/// </summary>
	void println(string msg)
	{
		Debug.Log (msg);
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
    /// <summary>
    /// Unity calls this when the tile's collider is clicked; nothing happens while isLock is true.
    /// </summary>
    void OnMouseDown()
    {
		if(!isLock)
		{
			PlaySound();
            
            SaveGame.SaveCurrentLevel(id);
            
			Application.LoadLevel("Level6Scene");					
		}
    }
	public void ChangSprite(bool isLock)
	{
		if (spUnlock == null || spriteRender == null || spLock == null)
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
}
