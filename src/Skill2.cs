/*
 * A skill object like Skill0 that also plays its "skill2" animation on start. It spins, disappears
 * after 10 seconds and is destroyed when a "Player" trigger enters it.
 */
using UnityEngine;

public class Skill2 : MonoBehaviour {
	private float time;
	private Animator anim;
	private bool isRun;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		anim.Play ("skill2");
	}
	
	// Update is called once per frame
	void Update () {
		transform.RotateAround (Vector3.up, 4* Time.deltaTime);
		time += Time.deltaTime;
		// The time starts at the field default of 0 and, being scaled time, does not advance while
		// the game is paused.
		if (time >= 10) {
			this.Remove();
		}
	}
	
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
