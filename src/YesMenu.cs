using UnityEngine;

public class YesMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() {
		// timeScale persists across scene loads, so it must be reset before leaving a pause.
		Time.timeScale = 1;
		MyStatic.level = 1;
		Application.LoadLevel ("MenuScene");
	}
}
