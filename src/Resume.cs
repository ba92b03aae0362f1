using UnityEngine;

public class Resume : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only logs the tap; it changes no game state.
	/// </summary>
	void OnMouseDown() {
		print ("on click yes");
	}
}
