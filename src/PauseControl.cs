using UnityEngine;

public class PauseControl : MonoBehaviour {
	private SpriteRenderer spRender;
	public Sprite pause;
	public Sprite resume;
	// Use this for initialization
	void Start () {
		spRender = GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Paused shows the resume icon. spRender is set in Start, so call only after Start.
	/// </summary>
	public void UpdateIcon(bool isPause) {
		if (isPause) {
			spRender.sprite = resume;
		} else {
			spRender.sprite = pause;
		}
	}
}
