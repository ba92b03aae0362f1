/*
 * Waits 1.5 seconds after start, then plays the "BossXuatHien" animation on this object's Animator
 * once; Remove destroys the object.
 */
using UnityEngine;

public class BossXuatHienControll : MonoBehaviour {
	private Animator anim;
	private float time;
	// Use this for initialization
	private bool isRun;
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		if (time >= 1.5f) {
			time = 0;
			// The timer keeps wrapping every 1.5 s, but isRun makes sure only the first wrap plays
			// the animation.
			if (!isRun) {
				this.RunAnimation();
				isRun = true;
			}
		}
	}

	public void RunAnimation () {
		if (anim == null) return;
		anim.Play ("BossXuatHien");
	}

	public void Remove() {
		Destroy (gameObject);
	}
}
