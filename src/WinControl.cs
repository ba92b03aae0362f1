/*
 * Launches fireworks shells from below the area toward random heights under maxY. It stops once
 * the shared static countPhaohoa exceeds 7.
 */
using UnityEngine;

public class WinControl : MonoBehaviour {
	public GameObject thanphao;
	public static int countPhaohoa = 0;
	public float minX;
	public float maxX;
	public float minY;
	public float maxY;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (WinControl.countPhaohoa > 7)
			return;
		// Random.Range with ints excludes the upper bound, so rd is 1 to 9. A shell spawns with a
		// chance of 7 in 9 per frame while the count is at most 4, and 2 in 9 after that.
		int rd = Random.Range (1,10);
		if (WinControl.countPhaohoa <= 4) {
			if ( rd < 8) {
				this.CreateThanPhao();
			}
		}else if (rd > 7) {
			this.CreateThanPhao();
		}

	}

	void CreateThanPhao() {
		// The 0.7 margin keeps shells away from the side edges, and they start 0.5 below minY.
		float x = Random.Range (minX + 0.7f, maxX - 0.7f);
		Vector3 pos = new Vector3 (x, (minY-0.5f), 0);
		GameObject canphao = (GameObject)Instantiate (thanphao, pos, Quaternion.identity);
		// Random.Range(10, 40) gives 10 to 39, so the target sits 1.0 to 3.9 below maxY; for
		// example 25 gives maxY minus 2.5.
		Vector3 end = new Vector3 (canphao.transform.position.x, maxY - (Random.Range(10, 40)/10f), canphao.transform.position.z);
		ThanPhao t = (ThanPhao)canphao.GetComponent ("ThanPhao");
		t.Move (end);
	}
}
