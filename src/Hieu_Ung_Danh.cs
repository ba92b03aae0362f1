using UnityEngine;

public class Hieu_Ung_Danh : MonoBehaviour {
	private Animator anim;

	/// <summary>
	/// Requires an Animator; plays the state named no as soon as it spawns.
	/// </summary>
	void Start () {
		anim = GetComponent<Animator> ();
		anim.Play ("no");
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
