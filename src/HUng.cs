using UnityEngine;

public class HUng : MonoBehaviour {
	private Animator anim;

	/// <summary>
	/// Requires an Animator; plays H_Ung as soon as it spawns.
	/// </summary>
	void Start () {
		anim = GetComponent<Animator> ();
		anim.Play ("H_Ung");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Remove() {
		Destroy (gameObject);
	}

	void Log(string msg) {
		Debug.Log (msg);
	}
}
