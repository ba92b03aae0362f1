using UnityEngine;

/// <summary>
/// A minion (prefab Phu0). It joins PlayerController.listEnemy on Start and leaves it when destroyed,
/// never during the player's loop over the list. While alive it throws its dart toward the Player
/// every 2 s of game time.
/// </summary>
public class Enemy1 : MonoBehaviour {
	public float health = 100f;
	public GameObject chuong;
	public GameObject tieu;
	private float time;
	private bool isDie;

	// Use this for initialization
	void Start () {
		PlayerController.listEnemy.Add (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if (isDie || tieu == null) return;
		time += Time.deltaTime;
		if (time >= 2f) {
			time = 0;
			this.ThrowTieu();
		}
	}

	void ThrowTieu() {
		GameObject player = GameObject.Find ("Player");
		if (player == null) return;
		GameObject obj = (GameObject)Instantiate (tieu, transform.position, Quaternion.identity);
		Tieu t = (Tieu)obj.GetComponent ("Tieu");
		t.SetFacingRight (player.transform.position.x > transform.position.x);
	}

	/// <summary>
	/// At zero health, once: counts the kill, leaves the pickup where it stood and is destroyed.
	/// </summary>
	public void UpdateHealth(float damage) {
		if (isDie) return;
		health -= damage;
		if (health <= 0) {
			isDie = true;
			MyStatic.countEnemy++;
			if (chuong != null) {
				Instantiate (chuong, transform.position, Quaternion.identity);
			}
			this.Die();
			Destroy (gameObject);
		}
	}

	protected virtual void Die() {
	}

	void OnDestroy() {
		PlayerController.listEnemy.Remove (gameObject);
		MyStatic.currentCountEnemy--;
	}
}

/// <summary>
/// Prefabs Phu1 to Phu4; same behaviour as Enemy1.
/// </summary>
public class Enemy2Controller : Enemy1 { }
public class Enemy3Controller : Enemy1 { }
public class Enemy4Controller : Enemy1 { }
public class Enemy5 : Enemy1 { }

/// <summary>
/// Its death ends the part: the notice shows and the danhgioi2 edge, which NextLevel made solid,
/// lets the player pass to the next floor again.
/// </summary>
public class Boss : Enemy1 {
	protected override void Die() {
		MyStatic.endLevel = true;
		EdgeCollider2D ed = GameObject.Find ("danhgioi2").GetComponent<EdgeCollider2D> ();
		ed.isTrigger = true;
	}
}
