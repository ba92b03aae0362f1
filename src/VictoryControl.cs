/*
 * The victory dialog. It shows only when MyStatic.isCompolate is set. The Next button advances the
 * current level, raises the saved unlock level if needed and loads that level's scene. The Menu
 * button returns to MenuScene.
 */
using UnityEngine;

public class VictoryControl : MonoBehaviour {
	public GameObject btnMenu;
	public GameObject btnNext;
	private AudioSource audioSource;
	public AudioClip clipClick;
	void Start () {
		audioSource = GetComponent<AudioSource>();
		// isCompolate decides whether the dialog stays visible when the scene starts.
		gameObject.SetActive (MyStatic.isCompolate);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D raycast = Physics2D.Raycast((Vector2)touchPosition, Vector2.zero); 
			if(raycast){
				if(raycast.collider != null){
					if(raycast.collider.name.Equals(btnNext.name)){
						MyStatic.currentLevel++;
						MyStatic.level =1;
                        // The unlock level only grows: replaying level 2 with unlock level 5 moves
                        // to 3 and leaves the unlock at 5.
                        if (MyStatic.currentLevel > SaveGame.GetUnlockLevel())
                        {
                            SaveGame.SaveUnlockLevel(MyStatic.currentLevel);
                        }
                        SaveGame.SaveCurrentLevel(MyStatic.currentLevel);
                        this.ShowDialog();
                        // ShowDialog sets the time scale to 0, so it is set back to 1 after it, or
                        // the next scene would start frozen.
                        Time.timeScale = 1;
						this.LoadLevelGame(MyStatic.currentLevel);
						this.ClickPlay(btnNext);
						Destroy (gameObject);
					}
					if(raycast.collider.name.Equals(btnMenu.name)){
						this.ShowDialog();
						this.ClickPlay(btnMenu);
						Time.timeScale = 1;
						Application.LoadLevel("MenuScene");
						Destroy(gameObject);
					}
				}
			}
		}
	}

	void ClickPlay(GameObject obj) {
		if (clipClick == null) return;
		// The attached source is used only to check whether it is playing. PlayClipAtPoint plays
		// the clip on its own temporary source at the button's position.
		if (audioSource != null && !audioSource.isPlaying) {
			AudioSource.PlayClipAtPoint(clipClick, obj.gameObject.transform.position);
		}
	}

	public void ShowDialog() {
		MyStatic.isCompolate = !MyStatic.isCompolate;
		Time.timeScale = 0;
	}

	void LoadLevelGame(int level) {
		// Only levels 1 to 5 have a scene here; a Next from level 5 gives 6 and loads MenuScene.
		switch (level) {
		case 1:
			Application.LoadLevel("GameScene");
			break;
		case 2:
			Application.LoadLevel ("Level2Game");
			break;
		case 3:
			Application.LoadLevel("Level3Game");
			break;
		case 4:
			Application.LoadLevel("Level4Game");
			break;
		case 5:
			Application.LoadLevel("Level5Game");
			break;
		default:
			Application.LoadLevel("MenuScene");
			break;
		}
	}
}
