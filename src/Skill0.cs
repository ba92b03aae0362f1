/*
 * A skill object that spins each frame and destroys itself after 10 seconds or when a trigger
 * collider tagged "Player" enters it.
 */
using UnityEngine;

public class Skill0 : MonoBehaviour {
	private Animator anim;
	float time;
	// Use this for initialization
	void Start () {
		time = 0;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround (Vector3.up, 4* Time.deltaTime);
		time += Time.deltaTime;
		// The time is counted in scaled seconds, so the lifetime stops while Time.timeScale is 0.
		if (time >= 10) {
			this.Remove();
		}
	}

	/// <summary>
	/// Logs the name of every object it touches, but only the "Player" tag removes it.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		this.Log (other.gameObject.name);
		if(other.gameObject.tag.Equals("Player")) {
			this.Remove();
		}
	}

	void OnCollisionEnter2D(Collision2D other) {
	}

	void Remove() {
		Destroy (gameObject);
	}

	void Log(string msg) {
		Debug.Log (msg);
	}
}
