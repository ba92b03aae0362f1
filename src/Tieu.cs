/*
 * Moves an object sideways through its Rigidbody2D at 3 units per second once SetFacingRight
 * launches it. It destroys itself after drifting more than 10 units from its starting x. When it
 * touches an object named "Player", it calls that object's PlayerController.UpdateHealth with its
 * damage, spawns the hUng effect at its own position and then destroys itself.
 */
using UnityEngine;

public class Tieu : MonoBehaviour
{
    bool facingRight;
    bool isRun;
    Vector2 speed;
    float oldX;
    public GameObject hUng;
    float damage = 2f;
    // Use this for initialization
    void Start()
    {
        // The velocity is horizontal only; it is subtracted instead of added when the object faces
        // left.
        speed = new Vector2(3, 0);
        oldX = transform.position.x;
    }

    public void SetFacingRight(bool facingRight)
    {
        this.facingRight = facingRight;
        Flip();
        isRun = true;
    }

    void Flip()
    {
        if (facingRight)
        {
            Vector3 scale = transform.localScale;
            // Sets the scale x to exactly 1 or −1, which discards any other x-scale magnitude.
            scale.x = 1f;
            transform.localScale = scale;
        }
        else
        {
            Vector3 scale = transform.localScale;
            scale.x = -1f;
            transform.localScale = scale;
        }
    }

    // Moves once per physics step, as MovePosition takes effect only at the step.
    void FixedUpdate()
    {
        // oldX is captured in Start, so the 10-unit range is measured from the spawn point.
        if (Mathf.Abs(transform.position.x - oldX) > 10f)
        {
            Remove();
        }

        if (isRun)
        {
            if (facingRight)
            {
                rigidbody2D.MovePosition(rigidbody2D.position + speed * Time.deltaTime);
            }
            else
            {
                rigidbody2D.MovePosition(rigidbody2D.position - speed * Time.deltaTime);
            }
        }
    }

    public void CreateEffectHit()
    {
        Vector2 position = new Vector2(transform.position.x, transform.position.y);
        Vector3 rotation = new Vector3(0f, 0f, 0f);
        Instantiate(hUng, position, Quaternion.Euler(rotation));
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.name.Equals("Player"))
        {
            // The cast expects the colliding "Player" object to carry a PlayerController
            // component.
            PlayerController player = (PlayerController)other.gameObject.GetComponent("PlayerController");
            player.UpdateHealth(damage);
            CreateEffectHit();
            Remove();
        }
    }

    public void Remove()
    {
        Destroy(gameObject);
    }
}
