/*
 * A horizontal projectile. It stays still until SetFacingRight sets its direction, mirrors its
 * sprite and starts its "skill3" animation. After that it moves 8 units per second through its
 * Rigidbody2D. On hitting an "enemy" it deals 50 damage through the matching enemy component and
 * spawns the hUng effect. It destroys itself on any collision with an object not tagged "Player"
 * or after travelling more than 10 units.
 */
using UnityEngine;

public class Skill3 : MonoBehaviour {
	private float damage;
	private bool facingRight;
	private Vector2 speed;
	private Animator anim;
	private bool isRun;
	private float oldX;
	public GameObject hUng;

	void Start () {
		damage = 50;
		speed = new Vector2(8,0);
		// The start x is the reference for the range check in FixedUpdate.
		oldX = this.transform.position.x;
	}

	public void SetFacingRight(bool facingRight) {
		this.facingRight = facingRight;
		this.Flip();
		isRun = true;
		//Animation play
		anim = GetComponent<Animator> ();
		anim.Play ("skill3");
	}

	/// <summary>
	/// Sets the scale x to exactly 1 or -1, which drops any other horizontal scale the prefab had.
	/// </summary>
	void Flip() {
		if (facingRight) {
			Vector3 scale = this.transform.localScale;
			scale.x = 1;
			this.transform.localScale = scale;
		}else {
			Vector3 scale = this.transform.localScale;
			scale.x = -1;
			this.transform.localScale = scale;
		}
	}

	void FixedUpdate () {
		// At 8 units per second the 10-unit range is used up after about 1.25 s of flight.
		if (Mathf.Abs (this.transform.position.x - oldX) > 10) {
			this.Remove ();
		}
		// Until SetFacingRight runs, isRun is false and the projectile stays where it was spawned.
		if (isRun) {
			if (facingRight) {
				// Needs a Rigidbody2D. At 8 units/s, a 0.02 s physics step moves 0.16 units.
				this.rigidbody2D.MovePosition (this.rigidbody2D.position + speed * Time.deltaTime);
			} else {
				this.rigidbody2D.MovePosition (this.rigidbody2D.position - speed * Time.deltaTime);
			}
		}
	}
	
	//Create effect hit obj
	public void CreateEffectHit() {
		Vector2 pos = new Vector2 (this.transform.position.x, this.transform.position.y );
		Vector3 ang = new Vector3 (0, 0, 0);
		Instantiate (hUng, pos, Quaternion.Euler (ang));
	}

	void OnCollisionEnter2D(Collision2D other) {
		//Obj enemy collision
		if(other.gameObject.tag.Equals("enemy")){
			this.UpdateHealth(other.gameObject);
			//Create effect hit gameObj
			this.CreateEffectHit();
		}
		// An enemy hit also falls through to this line, so the projectile is destroyed after
		// dealing damage; only "Player" objects let it pass.
		if (!other.gameObject.tag.Equals("Player")) {
			this.Remove();
		}
	}

	void Remove() {
		Destroy (gameObject);
	}

	void Log(string msg) {
		Debug.Log (msg);
	}

	void UpdateHealth(GameObject gameObj) {
		// The target is picked by its exact instance name with Unity's "(Clone)" suffix. Any other
		// name takes no damage, but the hit effect still appears.
		if (gameObj.name.Equals ("Phu0(Clone)")) {
			Enemy1 enemy = (Enemy1)gameObj.GetComponent ("Enemy1");
			enemy.UpdateHealth (damage);
		} else if (gameObj.name.Equals ("Phu1(Clone)")) {
			//Phu1
			Enemy2Controller enemy = (Enemy2Controller)gameObj.GetComponent("Enemy2Controller");
			enemy.UpdateHealth(damage);
		} else if (gameObj.name.Equals ("Phu2(Clone)")) {
			//Phu2
			Enemy3Controller enemy = (Enemy3Controller)gameObj.GetComponent("Enemy3Controller");
			enemy.UpdateHealth(damage);
		} else if (gameObj.name.Equals ("Phu3(Clone)")) {
			//Phu3
			Enemy4Controller enemy = (Enemy4Controller)gameObj.GetComponent("Enemy4Controller");
			enemy.UpdateHealth(damage);
		}else if (gameObj.name.Equals ("Phu4(Clone)")) {
			//Phu4
			Enemy5 enemy = (Enemy5)gameObj.GetComponent("Enemy5");
			enemy.UpdateHealth(damage);
		}else if(gameObj.name.Equals("Boss(Clone)")) {
			Boss boss = (Boss)gameObj.GetComponent("Boss");
			boss.UpdateHealth(damage);
		}

	}
}
