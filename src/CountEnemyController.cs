using UnityEngine;

/// <summary>
/// While a part of the level runs, keeps one enemy alive in front of the Player, within its reach:
/// a random minion until MyStatic.maxCountEnemy kills, then the Boss once with its banner.
/// </summary>
public class CountEnemyController : MonoBehaviour {
	public GameObject[] listPhu;
	public GameObject boss;
	public GameObject bossXuatHien;

	/// <summary>
	/// The part's counters start again from 0: kills and enemies alive.
	/// </summary>
	public static void ResetGame(int level) {
		MyStatic.countEnemy = 0;
		MyStatic.currentCountEnemy = 0;
	}

	// Update is called once per frame
	void Update () {
		if (MyStatic.endLevel || MyStatic.level > 3 || MyStatic.currentCountEnemy > 0) return;
		if (MyStatic.countEnemy < MyStatic.maxCountEnemy) {
			this.CreateEnemy (listPhu [Random.Range (0, listPhu.Length)]);
		} else if (!MyStatic.isBossShow) {
			MyStatic.isBossShow = true;
			this.CreateEnemy (boss);
			Instantiate (bossXuatHien, Camera.main.transform.position, Quaternion.identity);
		}
	}

	/// <summary>
	/// One body width ahead on the side the player faces: inside the reach of his attacks, just
	/// outside his collider, which is 0.1 narrower than his sprite.
	/// </summary>
	void CreateEnemy(GameObject enemy) {
		GameObject player = GameObject.Find ("Player");
		PlayerController p = (PlayerController)player.GetComponent ("PlayerController");
		float dx = player.GetComponent<SpriteRenderer> ().sprite.bounds.size.x * 0.98f;
		if (!p.facingRight) dx = -dx;
		Vector3 pos = new Vector3 (player.transform.position.x + dx, player.transform.position.y, player.transform.position.z);
		Instantiate (enemy, pos, Quaternion.identity);
		MyStatic.currentCountEnemy++;
	}
}
