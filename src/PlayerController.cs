/*
 * Drives the player character of a side-scrolling brawler. Touch-button callbacks set movement and
 * attack state, FixedUpdate turns the sprite to match the input direction, LateUpdate moves the
 * body while a move button is held and keeps the camera inside the min/max bounds, and Update runs
 * the end-of-level sequence. Physics callbacks track contact with enemies and the ground, and
 * trigger callbacks handle level exits, pickups and guide markers. Health changes go to a separate
 * Health bar component, and state is shared with other scripts through MyStatic flags and the
 * static enemy and notice lists.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{

    /// <summary>
    /// Attack ids stored in idHit. GetDx, GetDy and PlaySoundHit switch on them, and any other
    /// value, such as the 5 set by Run, gives zero offset and no sound.
    /// </summary>
    public const int HIT = 1;
    public const int KICK1 = 2;
    public const int KICK2 = 3;
    public const int NORMAL = 0;


    /// <summary>
    /// Object carrying the Health component; UpdateHealth and UpdateWhenAddHealth push each new
    /// value to it.
    /// </summary>
    public GameObject health;
    public GameObject objSkill0;
    public GameObject hieu_ung_danh;
    private Animator anim;
    private BoxCollider2D box2D;
    private float Width;
    private float xCenter;
    private bool IsAnim;

    [HideInInspector]
    public bool isTanCong;
    /// <summary>
    /// True while touching an object tagged duongdi. LateUpdate moves the player only while it is
    /// set, and DestroyAll and the position setters force it on.
    /// </summary>
    private bool isCollisionWithWay;
    public float moveForce = 1000f;
    [HideInInspector]
    public bool facingRight = true;
    private bool isRun;
    private float v;


    private float h;


    public float damage = 20f;


    private bool isClipDie;


    [HideInInspector]
    public GameObject otherObject;

    [HideInInspector]
    public bool isJum;


    public float healthValues;


    private bool isDie;


    /// <summary>
    /// Static list of enemy objects; this class only iterates it and, in DestroyAll, empties it
    /// while destroying each entry.
    /// </summary>
    public static ArrayList listEnemy = new ArrayList();
    /// <summary>
    /// Static flag that is set while touching an enemy; it stops the held-button movement in
    /// LateUpdate.
    /// </summary>
    public static bool isCollision = false;

    public AudioClip clipDam;


    public AudioClip clipDa;


    public AudioClip clipDie;


    public float speed;

    /// <summary>
    /// Movement per second, scaled by Time.deltaTime; at 60 frames a second each step is about
    /// 0.083 units.
    /// </summary>
    private Vector2 speedVector = new Vector2(5f, 0f);


    private float maxSpeed = 3f;


    private bool isAnimation;
    /// <summary>
    /// World-space limits that LateUpdate keeps the camera view inside.
    /// </summary>
    public float minX;
    public float minY;
    public float maxX;
    public float maxY;

    private float sizeCameraX;
    private float sizeCameraY;

    /// <summary>
    /// Current attack id from the constants above: 0 when idle, 5 while running.
    /// </summary>
    private int idHit;

	private int countSkill;
    public GameObject btnSkill;
    public GameObject victory;

    /// <summary>
    /// Static. It is set when a chidan marker is entered and cleared by NextLevel, and it lets
    /// Update start the automatic walk to the next level.
    /// </summary>
    public static bool isRunNext = false;

    public GameObject chuThongBao;
    public GameObject bangThongBao;

    /// <summary>
    /// Static list of spawned notice objects, emptied and destroyed by RemoveThongBao.
    /// </summary>
    public static ArrayList listThongbao = new ArrayList();
    private bool isCreateThongBao;

    /// <summary>
    /// isDamRoi blocks movement input after an attack press until a non-move button is released;
    /// isChayRoi is true while a move button is held.
    /// </summary>
    private bool isDamRoi;
    private bool isChayRoi;
    private bool isShowFull;
    private bool isSoundDie;

    void Start()
    {
        isClipDie = false;
        isDamRoi = false;
        isChayRoi = false;


        // orthographicSize is half the view height, so a size of 5 with aspect 1.6 gives a view 10
        // units high and 16 wide.
        sizeCameraY = 2f * Camera.main.orthographicSize;
        sizeCameraX = sizeCameraY * Camera.main.aspect;
 
        gameObject.tag = "Player";
        anim = GetComponent<Animator>();
        box2D = GetComponent<BoxCollider2D>();
        
        if(box2D != null) {
          xCenter = box2D.center.x;
		  Width = box2D.size.x;
        }
        countSkill = 0;
        // Places the player for the saved level and resets the end-of-level flags before the first
        // frame.
        NextLevel(MyStatic.level);
        idHit = 0;
        UpdateSkill();
    }


    void Awake()
    {
        
    }
    // Update is called once per frame
    void Update()
    {

        // Done first each frame so the collider matches whatever sprite the animator has set.
        UpdateBox2D();


        if (MyStatic.endLevel)
        {

            // Notices are spawned once per level end; the flag is reset on level change and on
            // touching a chidan marker.
            if (!isCreateThongBao)
            {
                CreateThongBao();

                isCreateThongBao = true;
            }

            // Runs every frame while the level is over, so any enemy added to the list in the
            // meantime is removed as well.
            DestroyAll();

            // The automatic walk happens only for levels 1 to 3, and only after a chidan marker
            // has set isRunNext.
            if (MyStatic.level <= 3 && isRunNext)
            {
                RunNextLevel();

            }

        }

    }

    private void DestroyAll()
    {
        isCollision = false;
        // Clearing the enemy flag and forcing ground contact removes two of the blocks on movement
        // in LateUpdate.
        isCollisionWithWay = true;
        if (listEnemy.Count <= 0)
        {
            return;
        }

        // Always removes index 0, so the loop ends once the list is empty.
        while (listEnemy.Count > 0)
        {
            Destroy((GameObject)listEnemy[0]);
            listEnemy.RemoveAt(0);
        }

    }


    void LateUpdate()
    {



        float x = 0;
        float y = 0;

        // Each check gives how far a view edge overshoots a bound, and the camera position is
        // shifted back by that amount. Example: view width 16, player x 2, minX 0 gives a left
        // edge of -6, so x = -6, the camera x becomes 8, and the left edge lands on 0. If the view
        // is wider than the range, the max check runs last and wins.
        if (this.transform.position.x - sizeCameraX / 2 < minX)
        {
            x = this.transform.position.x - sizeCameraX / 2 - minX;
        }

        if (this.transform.position.x + sizeCameraX / 2 > maxX)
        {
            x = this.transform.position.x + sizeCameraX / 2 - maxX;
        }

        if (this.transform.position.y - sizeCameraY / 2 < minY)
        {
            y = this.transform.position.y - sizeCameraY / 2 - minY;
        }


        if (this.transform.position.y + sizeCameraY / 2 > maxY)
        {
            y = this.transform.position.y + sizeCameraY / 2 - maxY;
        }

        // Moves the body while a move button is held, the player touches ground and no enemy, and
        // idHit is non-zero. Dung, Ready or a hit effect resetting idHit to 0 stops it.
        if (!isCollision && isCollisionWithWay && isChayRoi && idHit != 0)
        {
            if (!facingRight)
            {
                rigidbody2D.MovePosition(rigidbody2D.position - speedVector * Time.deltaTime);
            }
            else
            {
                rigidbody2D.MovePosition(rigidbody2D.position + speedVector * Time.deltaTime);
            }

        }
        // During play the camera follows on both axes; after the level ends only x follows and y
        // stays where it is.
        if (!MyStatic.endLevel)
        {
            Camera.main.transform.position = new Vector3(this.transform.position.x - x,
            this.transform.position.y - y, Camera.main.transform.position.z);
        }
        else
        {
            Camera.main.transform.position = new Vector3(this.transform.position.x - x,
                 Camera.main.transform.position.y, Camera.main.transform.position.z);
        }



    }

    void FixedUpdate()
    {
        // Once the player is dead no flipping happens, and Die runs on every physics step.
        if (isDie)
        {
            Die();
            return;
        }


        // h is the input direction (-1, 0 or 1) set by the move buttons; 0 leaves the facing
        // unchanged.
        if (h > 0 && !facingRight)
        {
            // ... flip the player.
            Flip();
        }
        // Otherwise if the input is moving the player left and the player is facing right...
        else if (h < 0 && facingRight)
        {
            // ... flip the player.
            Flip();
        }

    }


    /// <summary>
    /// True when the player's centre y lies within the enemy's height and the enemy's left edge
    /// falls inside the player's width. Example: a player at x 0 with width 1 spans -0.5 to 0.5,
    /// and an enemy at x 0.8 with width 0.6 has its left edge at 0.5, so it counts. Sizes come from
    /// sprite bounds and positions from localPosition.
    /// </summary>
    private bool CheckCollisionWithEnemyRight(GameObject otherEnemy)
    {

        Vector3 myPosition = this.transform.localPosition;
        float width1 = this.GetComponent<SpriteRenderer>().sprite.bounds.size.x;

        Vector3 otherPosition = otherEnemy.gameObject.transform.localPosition;
        float width2 = otherEnemy.gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size.x;
        float height2 = otherEnemy.gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size.y;

        if (myPosition.y >= otherPosition.y - height2 / 2 && myPosition.y <= otherPosition.y + height2 / 2)
        {
            if (myPosition.x - width1 / 2 <= otherPosition.x - width2 / 2 && myPosition.x + width1 / 2 >= otherPosition.x - width2 / 2)
            {

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Mirror of the right-hand test: here the enemy's right edge must fall inside the player's
    /// width.
    /// </summary>
    private bool CheckCollisionWithEnemyLeft(GameObject otherEnemy)
    {

        Vector3 myPosition = this.transform.localPosition;
        float width1 = this.GetComponent<SpriteRenderer>().sprite.bounds.size.x;

        Vector3 otherPosition = otherEnemy.gameObject.transform.localPosition;
        float width2 = otherEnemy.gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size.x;
        float height2 = otherEnemy.gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size.y;

        if (myPosition.y >= otherPosition.y - height2 / 2 && myPosition.y <= otherPosition.y + height2 / 2)
        {
            if (otherPosition.x + width2 / 2 >= myPosition.x - width1 / 2 && otherPosition.x + width2 / 2 <= myPosition.x + width1 / 2)
            {

                return true;
            }
        }

        return false;
    }



    /// <summary>
    /// Spawns the hit effect, offset toward the struck side by the current attack, then resets
    /// idHit to 0. A second call before a new attack therefore uses zero offset.
    /// </summary>
    public void CreateEffectHit()
    {
        Vector2 vitri = new Vector2(this.transform.position.x + GetDx(), this.transform.position.y + GetDy());
        Vector3 rotation = new Vector3(0.0f, 0.0f, 0.0f);

        Instantiate(hieu_ung_danh, vitri, Quaternion.Euler(rotation));

        idHit = 0;

    }
    private float GetDy()
    {
        float dy = 0;
        // HIT, KICK1 and KICK2 all raise the effect by 0.4 units; any other id gives 0.
        switch (idHit)
        {
            case NORMAL:
                break;
            case HIT:
                dy = 0.4f;
                break;
            case KICK1:

                dy = 0.4f;
                break;

            case KICK2:
                dy = 0.4f;
                break;
        }



        return dy;
    }

    private float GetDx()
    {
        float dx = 0;
        // Horizontal effect offset is 0.6 for HIT, 0.4 for KICK1 and 0.3 for KICK2, negated when
        // facing left; other ids give 0.
        switch (idHit)
        {
            case NORMAL:
                break;
            case HIT:
                if (facingRight)
                {
                    dx = 0.6f;
                }
                else
                {
                    dx = -0.6f;

                }
                break;
            case KICK1:
                if (facingRight)
                {
                    dx = 0.4f;
                }
                else
                {
                    dx = -0.4f;

                }
                break;
            case KICK2:
                if (facingRight)
                {
                    dx = 0.3f;
                }
                else
                {
                    dx = -0.3f;

                }
                break;

        }


        return dx;

    }

    public void UpdateBox2D()
    {
        Sprite sprite = this.GetComponent<SpriteRenderer>().sprite;

        // Size and centre come from the sprite's local bounds, with the width reduced by 0.1
        // units; a 1.2 by 2 sprite gives a 1.1 by 2 box.
        box2D.size = new Vector2(sprite.bounds.size.x - 0.1f, sprite.bounds.size.y);
        box2D.center = new Vector2(sprite.bounds.center.x, sprite.bounds.center.y);


    }

    public void FinishScene()
    {
        // Fades back to the menu scene, tinted red after death and black otherwise.
        AutoFade.LoadLevel("MenuScene", 3f, 1f, isDie ? Color.red : Color.black);
    }

    /// <summary>
    /// Sets up a level. It hands the level to CountEnemyController.ResetGame, moves the player to
    /// its start, returns to idle, and clears the end-level, boss, run-next and guide flags.
    /// </summary>
    public void NextLevel(int level)
    {
        CountEnemyController.ResetGame(level);


        SetPositionInNextLevel(level);
        Dung();
        MyStatic.endLevel = false;
        MyStatic.isBossShow = false;

        isRunNext = false;
        MyStatic.isThongBaoChiDan = false;

        // The scene must contain an object named danhgioi2 with an EdgeCollider2D, or this throws.
        // While that collider is not a trigger, OnTriggerEnter2D does not fire for it.
        GameObject danhgioi2 = GameObject.Find("danhgioi2");
        EdgeCollider2D ed = danhgioi2.GetComponent<EdgeCollider2D>();

        ed.isTrigger = false;

    }
    private void SetPositionInNextLevel(int level)
    {
        // Start x and z come from CheckMid. y comes from the level's CheckNLeft object, with
        // Check1Left used for any level outside 1 to 3.
        GameObject midObject = GameObject.Find("CheckMid");
        float x = midObject.gameObject.transform.position.x;
        float y=0;
        float z = midObject.gameObject.transform.position.z;
        switch (level)
        {
            case 1:

                GameObject ground1 = GameObject.Find("Check1Left");
                y = ground1.gameObject.transform.position.y;

                break;
            case 2:

                GameObject ground2 = GameObject.Find("Check2Left");
                y = ground2.gameObject.transform.position.y;

                break;
            case 3:

                GameObject ground3 = GameObject.Find("Check3Left");
                y = ground3.gameObject.transform.position.y;

                break;
            default:

                GameObject ground = GameObject.Find("Check1Left");
                y = ground.gameObject.transform.position.y;

                break;


        }
        isCollisionWithWay = true;
        this.gameObject.transform.position = new Vector3(x, y , z);


    }

    //set lại vị trí nếu chứ hạ ngộ để rơi xuống bên dưới
    private void ResetPosition(int level)
    {
        // Uses the same y choice as SetPositionInNextLevel but keeps the current x and z.
        float x = this.transform.position.x;
        float y = 0;
        float z = this.transform.position.z;
        switch (level)
        {
            case 1:

                GameObject ground1 = GameObject.Find("Check1Left");
                y = ground1.gameObject.transform.position.y;

                break;
            case 2:

                GameObject ground2 = GameObject.Find("Check2Left");
                y = ground2.gameObject.transform.position.y;

                break;
            case 3:

                GameObject ground3 = GameObject.Find("Check3Left");
                y = ground3.gameObject.transform.position.y;

                break;
            default:

                GameObject ground = GameObject.Find("Check1Left");
                y = ground.gameObject.transform.position.y;

                break;


        }

        isCollisionWithWay = true;
        this.gameObject.transform.position = new Vector3(x, y , z);

    }

    /// <summary>
    /// Destroy wrapper that ignores null, used when clearing notices.
    /// </summary>
    public void DestroyGameObject(GameObject ob)
    {
        if (ob == null)
        {
            return;
        }
        Destroy(ob.gameObject);
    }

    /// <summary>
    /// Called each frame from Update during the end-of-level walk. It sets mass to 0.5, turns the
    /// player to face right, plays the run animation and steps the body at speedVector per second.
    /// After the flip the player always faces right, so every step goes to the right.
    /// </summary>
    public void RunNextLevel()
    {
        Log("run next roi nhe!!!!!!!!!!!!!!!!!1 : " + rigidbody2D.velocity.x);
        rigidbody2D.mass = 0.5f;
        if (!facingRight)
        {
            Flip();
        }
        Run();
        if (!facingRight)
        {
            rigidbody2D.MovePosition(rigidbody2D.position - speedVector * Time.deltaTime);
        }
        else
        {
            rigidbody2D.MovePosition(rigidbody2D.position + speedVector * Time.deltaTime);
        }

        Log("run next roi nhe!!!!!!!!!!!!!!!!!2 : " + rigidbody2D.velocity.x);
        
    }

    /// <summary>
    /// Point-in-box test: true when other's position lies inside this collider's world bounds,
    /// edges included.
    /// </summary>
    private bool CheckCollision(GameObject other)
    {
        if (this.gameObject.collider2D.bounds.min.x <= other.transform.position.x)
        {
            if (other.transform.position.x <= this.gameObject.collider2D.bounds.max.x)
            {
                if (this.gameObject.collider2D.bounds.min.y <= other.transform.position.y)
                {
                    if (other.transform.position.y <= this.gameObject.collider2D.bounds.max.y)
                    {
                        return true;
                    }
                }
            }
        }
        return false;

    }

    private void CreateDialogCompolete()
    {
        // The dialog appears at the camera's x and y with z at 0; clearing endLevel stops Update's
        // end-of-level work.
        Vector2 vitri = Camera.main.transform.position;
        Vector3 rotation = new Vector3(0.0f, 0.0f, 0.0f);

        GameObject gameObj = (GameObject)Instantiate(victory, vitri, Quaternion.Euler(rotation));

        VictoryControl vic = (VictoryControl)gameObj.GetComponent("VictoryControl");

        vic.ShowDialog();
        MyStatic.endLevel = false;

    }

    /// <summary>
    /// Shows the full-screen ad at most once per component instance.
    /// </summary>
    private void ShowAdmodFull()
    {
        if (isShowFull)
        {
            return;
        }

        ShowFullAds();
        isShowFull = true;
    }


    void OnTriggerEnter2D(Collider2D other)
    {

        Log(other.gameObject.name);
        // Crossing the level exit advances MyStatic.level. For levels 1 to 3 it saves and starts
        // the next level in place. Past 3 the ad shows, then either the victory dialog or
        // WinScene, depending on SaveGame's current level versus its max level.
        if (other.gameObject.name.Equals("danhgioi2"))
        {
            MyStatic.level++;
            
            RemoveThongBao();

            MyStatic.isBossShow = false;
            MyStatic.isThongBaoChiDan = false;
            isCreateThongBao = false;

            rigidbody2D.AddForce(new Vector2(0f, 0f));

            if (MyStatic.level <= 3)
            {
                SaveGame.SaveLevel(MyStatic.level);
                NextLevel(MyStatic.level);
            }
            else
            {
                ShowAdmodFull();


                if (SaveGame.GetCurrentLevel() < SaveGame.GetMaxLevel())
                {
                    CreateDialogCompolete();
                }
                else
                {
                    Application.LoadLevel("WinScene");
                }

            }

        }

        // Pickups are matched by the skill tag and the instance name: Chuong0 adds a skill charge
        // and Chuong2 heals.
        if (other.gameObject.tag.Equals("skill"))
        {

            if (other.gameObject.name.Equals("Chuong0(Clone)"))
            {
                countSkill++;
                Log("so skill la : " + countSkill);
                UpdateSkill();
            }
            if (other.gameObject.name.Equals("Chuong2(Clone)"))
            {

                UpdateWhenAddHealth();

            }
        }

        // A guide marker allows the end-of-level walk, blocks move input through isThongBaoChiDan,
        // removes current notices and lets Update create new ones.
        if (other.gameObject.tag.Equals("chidan"))
        {
            isRunNext = true;
            MyStatic.isThongBaoChiDan = true;
            
            isCreateThongBao = false;

            RemoveThongBao();
        }

    }


    private void UpdateWhenAddHealth()
    {
        // Heals by 70, capped at 200; 150 becomes 200, not 220.
        healthValues = healthValues + 70f;
        if (healthValues > 200f)
        {
            healthValues = 200f;
        }

        Log("Mau la : " + healthValues);
        Health healthBar = (Health)health.GetComponent("Health");
        healthBar.UpdateHealth(healthValues);
    }



    private void CreateThongBao()
    {

        // The label sits one unit above the top of the player's sprite, and the panel goes at
        // world x 4 at the player's height. Both are tracked in listThongbao so RemoveThongBao can
        // destroy them.
        Vector3 vitri = new Vector3(this.transform.position.x,
            this.transform.position.y + this.GetComponent<SpriteRenderer>().sprite.bounds.size.y / 2 + 1f, this.transform.position.z);

        GameObject thongbao = (GameObject)Instantiate(chuThongBao, vitri, Quaternion.identity);
        listThongbao.Add(thongbao.gameObject);


        Vector3 vitri2 = new Vector3(4f, this.transform.position.y, this.transform.position.z);

        GameObject bangThongBaoGameObject = (GameObject)Instantiate(bangThongBao, vitri2, Quaternion.identity);
        listThongbao.Add(bangThongBaoGameObject.gameObject);
    }

    private void RemoveThongBao()
    {

        // Removes from the front until the list is empty, destroying each object.
        while (listThongbao.Count > 0)
        {

            DestroyGameObject((GameObject)listThongbao[0]);
            listThongbao.RemoveAt(0);
        }


    }
    private void UpdateSkill()
    {


        Log("update skill : " + countSkill);
        // The skill button is shown only while at least one charge is held.
        if (countSkill > 0)
        {
            btnSkill.SetActive(true);
        }
        else
        {

            btnSkill.SetActive(false);
        }
    }


    void OnCollisionEnter2D(Collision2D other)
    {

        // Any collision with health already at or below 0 marks the player dead and skips the tag
        // checks.
        if (healthValues <= 0)
        {

            healthValues = 0;
            isDie = true;
            return;

        }


        if (other.gameObject.tag.Equals("enemy"))
        {

            // Touching an enemy zeroes the input direction and sets isCollision, which halts the
            // held-button movement.
            v = 0;
            h = 0;
            isCollision = true;
        }
        if (other.gameObject.tag.Equals("duongdi"))
        {
            isCollisionWithWay = true;
        }

    }
    /// <summary>
    /// Leaving an enemy lifts a block on movement in LateUpdate, while leaving the ground adds one.
    /// </summary>
    void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag.Equals("enemy"))
        {
            isCollision = false;
        }
        if (other.gameObject.tag.Equals("duongdi"))
        {
            isCollisionWithWay = false;
        }

    }


    /// <summary>
    /// Damages each listed enemy whose near edge overlaps the player's front side. Because
    /// CreateEffectHit resets idHit, later enemies hit in the same pass play no sound and get the
    /// effect at zero offset.
    /// </summary>
    private void CheckCollisionWithEnemy()
    {
        if (listEnemy.Count == 0)
        {
            return;
        }
        foreach (GameObject otherEnemy in listEnemy)
        {

            if (facingRight && CheckCollisionWithEnemyRight(otherEnemy))
            {

                UpdateHealthForEnemy(otherEnemy);
                PlaySoundHit(idHit);

                CreateEffectHit();
            }
            if (!facingRight && CheckCollisionWithEnemyLeft(otherEnemy))
            {

                UpdateHealthForEnemy(otherEnemy);
                PlaySoundHit(idHit);

                CreateEffectHit();
            }


        }


    }

    /// <summary>
    /// Applies damage by matching the clone's name to its component type; objects with any other
    /// name take no damage.
    /// </summary>
    private void UpdateHealthForEnemy(GameObject gameObj)
    {
        if (gameObj.name.Equals("Phu0(Clone)"))
        {
            Enemy1 enemy = (Enemy1)gameObj.GetComponent("Enemy1");
            enemy.UpdateHealth(damage);
        }
        else if (gameObj.name.Equals("Phu1(Clone)"))
        {
            Enemy2Controller enemy = (Enemy2Controller)gameObj.GetComponent("Enemy2Controller");
            enemy.UpdateHealth(damage);

        }
        else if (gameObj.name.Equals("Phu2(Clone)"))
        {
            Enemy3Controller enemy = (Enemy3Controller)gameObj.GetComponent("Enemy3Controller");
            enemy.UpdateHealth(damage);
        }
        else if (gameObj.name.Equals("Phu3(Clone)"))
        {
            Enemy4Controller enemy = (Enemy4Controller)gameObj.GetComponent("Enemy4Controller");
            enemy.UpdateHealth(damage);
        }
        else if (gameObj.name.Equals("Phu4(Clone)"))
        {
            Enemy5 enemy = (Enemy5)gameObj.GetComponent("Enemy5");
            enemy.UpdateHealth(damage);
        }
        else if (gameObj.name.Equals("Boss(Clone)"))
        {
            Boss boss = (Boss)gameObj.GetComponent("Boss");

            boss.UpdateHealth(damage);
        }
    }

    /// <summary>
    /// Subtracts the damage and updates the bar. At or below 0 the value is clamped to 0 and isDie
    /// is set, so FixedUpdate plays the death animation.
    /// </summary>
    public void UpdateHealth(float dameger)
    {



        Health healthBar = (Health)health.GetComponent("Health");


        // On death the saved level falls back to 1 and the ad is shown.
        healthValues = healthValues - dameger;
        if (healthValues <= 0)
        {
            healthValues = 0;
            isDie = true;
            healthBar.UpdateHealth(healthValues);

            MyStatic.level = 1;
            SaveGame.SaveLevel(1);
            ShowAdmodFull();
            return;
        }

        healthBar.UpdateHealth(healthValues);

    }


    /// <summary>
    /// Mirrors the sprite and its children by negating the x scale.
    /// </summary>
    void Flip()
    {
        facingRight = !facingRight;


        Vector3 theScale = transform.localScale;
        theScale.x *= -1;

        transform.localScale = theScale;
    }


    /// <summary>
    /// Idle state. It resets the attack flags and idHit, which also stops LateUpdate movement, and
    /// does nothing without an Animator.
    /// </summary>
    private void Dung()
    {

        if (anim == null)
        {
            return;
        }

        anim.Play("dung");

        isTanCong = false;
        IsAnim = false;
        isDamRoi = false;
        idHit = 0;
    }


    /// <summary>
    /// Like Dung, but it plays sansang and leaves isDamRoi as it is.
    /// </summary>
    public void Ready()
    {

        if (anim == null)
        {
            return;
        }

        isTanCong = false;
        anim.Play("sansang");
        IsAnim = false;
        idHit = 0;
    }


    private void Run()
    {
        if (anim == null)
        {
            return;
        }
        anim.Play("chay");
        // 5 is not an attack id, so hit offsets and sounds stay zero, but because it is non-zero
        // it allows LateUpdate movement.
        idHit = 5;
    }


    private void Quy()
    {
        if (anim == null)
        {
            return;
        }
        IsAnim = true;
        anim.Play("quy");

    }


    private void Dam()
    {

        if (anim == null)
        {
            return;
        }
        anim.Play("dam");
        // IsAnim blocks new attacks and movement until SetIsAnimation, Dung or Ready clears it.
        IsAnim = true;
        idHit = HIT;


    }

    private void Dap()
    {

        if (anim == null)
        {
            return;
        }
        anim.Play("dap");
        IsAnim = true;
        idHit = KICK1;
    }


    private void Dap1()
    {

        if (anim == null)
        {
            return;
        }
        anim.Play("dap1");
        IsAnim = true;
        idHit = KICK2;
    }

    private void PlaySoundHit(int type)
    {

        // KICK1 and KICK2 share clipDa; NORMAL and unknown ids are silent.
        switch (type)
        {
            case NORMAL:

                break;

            case HIT:

                PlaySound(clipDam);
                break;

            case KICK1:
                PlaySound(clipDa);
                break;

            case KICK2:
                PlaySound(clipDa);
                break;
        }

    }


    private void Die()
    {
        if (anim == null)
        {
            return;
        }
        anim.Play("chet");

        // The death sound plays only once, while the animation is requested on every physics step.
        if (!isSoundDie)
        {
            PlaySound(clipDie);
            isSoundDie = true;
        }

    }

    private void Skill0()
    {
        if (anim == null)
        {
            return;
        }
        anim.Play("skill0");
        IsAnim = true;
    }

    public void SetIsAnimation()
    {

        IsAnim = false;
    }

    /// <summary>
    /// Spawns the skill object one unit ahead and 0.2 units up, and tells its Skill3 component
    /// which way the player faces.
    /// </summary>
    public void CreateSkill0()
    {

        float x = 0;
        if (facingRight)
        {
            x = 1;
        }
        else
        {
            x = -1;
        }
        Vector2 vitri = new Vector2(this.transform.position.x + x, this.transform.position.y + 0.2f);
        Vector3 rotation = new Vector3(0.0f, 0.0f, 0.0f);

        GameObject gameObj = (GameObject)Instantiate(objSkill0, vitri, Quaternion.Euler(rotation));

        Skill3 skillObj = (Skill3)gameObj.GetComponent("Skill3");

        skillObj.SetFacingRight(facingRight);


    }


    private void On_ButtonDown(string buttonName)
    {
        // Sets the attack flags even while an animation is running, but spends a charge only when
        // none is running.
        if (buttonName.Equals("btnSkill"))
        {
            Log("da nhan nut skill roi!!!!");
            isTanCong = true;
            isDamRoi = true;
            if (!IsAnim)
            {
                Skill();
            }
        }
    }



    private void On_ButtonPress(string buttonName)
    {
        // Attacks need no open back dialog, a living player, an active level and no running
        // animation.
        if (!DialogBackGame.isActive && !isDie && !MyStatic.endLevel && !IsAnim)
        {

            if (buttonName.Equals("btnDa"))
            {

                if (!IsAnim)
                {

                    // isDamRoi stays set until a non-move button is released, which blocks the
                    // movement branch below.
                    RandomDap();
                    isTanCong = true;
                }
                isDamRoi = true;
            }
            else if (buttonName.Equals("btnDam"))
            {
                if (!IsAnim)
                {
                    Dam();
                    idHit = HIT;
                    isTanCong = true;
                }
                isDamRoi = true;
            }




        }


        // Movement is refused while a dialog is open, after death, during a guide notice, after an
        // attack press or during an animation.
        if (DialogBackGame.isActive || isDie || MyStatic.isThongBaoChiDan || isDamRoi || IsAnim)
        {

            return;

        }

        if (buttonName.Equals("ButtonMoveLeft"))
        {
            isChayRoi = true;

            h = -1;


            // Mass is 1 while moving, 15 when standing and 0.5 during the automatic walk.
            rigidbody2D.mass = 1f;
            Run();
        }
        else
            if (buttonName.Equals("ButtonMoveRigh"))
            {
                isChayRoi = true;
                h = 1;


                rigidbody2D.mass = 1f;
                Run();

            }

    }

    void On_ButtonUp(string buttonName)
    {
        // Releasing a move button stops input, returns to idle and makes the body heavier again.
        if (buttonName.Equals("ButtonMoveLeft") || buttonName.Equals("ButtonMoveRigh"))
        {
            isChayRoi = false;
            h = 0;
            v = 0;
            Dung();
            rigidbody2D.mass = 15f;
        }
        else if (buttonName.Equals("btnSkill"))
        {
            isDamRoi = false;
        }
        else
        {
            // Releasing any button other than the move buttons clears isDamRoi.
            isDamRoi = false;
        }

    }

    private void Skill()
    {

        Skill0();
        // The count is floored at 0, so triggering with no charges still plays the skill without
        // the count going negative.
        countSkill--;
        if (countSkill < 0)
        {
            countSkill = 0;

        }

        UpdateSkill();


    }
    private void RandomDap()
    {
        // Random.Range with int arguments excludes the upper bound 4, so x is 1, 2 or 3: Dap plays
        // about two times in three and Dap1 otherwise.
        int x = Random.Range(1, 4);

        if (x <= 2)
        {
            Dap();
        }
        else
        {
            Dap1();
        }

    }


    public void ShowFullAds()
    {

        // Calls showFullAdsNormal on the current Android activity through Unity's Java bridge.
        AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");

        activity.Call("showFullAdsNormal");

    }



    private void Log(string msg)
    {

        Debug.Log(msg);

    }


    private void PlaySound(AudioClip clip)
    {

        // Returns without doing anything when there is no AudioSource or clip, or when muted; a
        // new clip starts only if nothing is already playing.
        if (audio == null || clip == null)
        {
            return;
        }

        if (!MyStatic.isMute)
        {
            audio.clip = clip;
            if (!audio.isPlaying)
            {
                audio.Play();
            }
        }
    }
}
