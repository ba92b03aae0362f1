using UnityEngine;

public class SettingSound : MonoBehaviour {
	private SpriteRenderer render ;
	public Sprite soundOn;
	public Sprite soundOff;
	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer>();
		UpdateSetting (MyStatic.isMute);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Needs render from Start, so call only after Start has run.
	/// </summary>
	public void UpdateSetting(bool isMute) {
		render.sprite = isMute ? soundOff : soundOn;
	}
}
