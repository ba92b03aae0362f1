/*
 * Shrinks a sprite's horizontal scale to show current health as a fraction of a maximum, and moves
 * it so its left edge stays at the left edge of a separate bar object. Start reads the bar
 * sprite's width and local position once, then calls Config to fill to a maximum of 200. After
 * that, each UpdateHealth call rescales and repositions the fill.
 */
using UnityEngine;

public class Health : MonoBehaviour
{
    private float maxHealth = 200f;
    private float curHealth;
    private float lastHealth;
    public float maxLenght;
    private Vector3 greenPos;
    private Vector3 greenScale;
    private Vector3 barHealthPos;
    public GameObject barHeatlth;
    private float lenghtBar;
    public float timer;

    // Use this for initialization
    void Start()
    {
        SpriteRenderer barHealth = barHeatlth.GetComponent<SpriteRenderer>();
        Sprite spriteBarHealth = barHealth.sprite;
        // Unscaled width of the bar sprite's bounds; UpdateHealth uses half of it to find the
        // bar's left edge.
        lenghtBar = spriteBarHealth.bounds.size.x;
        barHealthPos = barHeatlth.transform.localPosition;
        Config(200f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Config(float maxHealth)
    {
        this.maxHealth = maxHealth;
        curHealth = this.maxHealth;
        maxLenght = gameObject.transform.localScale.x;
        lastHealth = curHealth;
    }

    public void UpdateHealth(float curHealth)
    {
        this.curHealth = curHealth;

        if (lastHealth > curHealth)
        {
            greenPos = gameObject.transform.localPosition;
            greenPos.x = (lastHealth - curHealth) / curHealth;
            gameObject.transform.localPosition = greenPos;
            lastHealth = curHealth;
        }

        greenScale = gameObject.transform.localScale;
        float oldLeght = greenScale.x;

        // The scale becomes the health fraction: 100 of 200 gives 0.5.
        greenScale.x = curHealth / maxHealth;
        transform.localScale = greenScale;

        float newLeght = gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size.x * transform.localScale.x;

        Vector3 pos = gameObject.transform.localPosition;
        // The centre is the bar's left edge plus half the fill width, so the fill shrinks toward
        // the left. For example, a bar at x 0 that is 4 wide, with a fill 2 wide, gives 0 − 2 + 1
        // = −1.
        pos.x = barHealthPos.x - lenghtBar / 2f + newLeght / 2f;
        gameObject.transform.localPosition = pos;
    }

    void Log(string msg)
    {
        Debug.Log(msg);
    }


}
