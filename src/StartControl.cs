using UnityEngine;

/// <summary>
/// Sets this object's sprite to spVang or spDen. Start92Control and Start93Control repeat this
/// logic, so a change here belongs in all three.
/// </summary>
public class Start91Control : MonoBehaviour
{
    public Sprite spDen;
    public Sprite spVang;

    SpriteRenderer spriteRender;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ChangSprite(bool isVang)
    {
        // Looked up on every call rather than cached, so the call works even before Start has run.
        spriteRender = GetComponent<SpriteRenderer>();

        // If the renderer or either sprite is missing, the call does nothing and the current
        // sprite stays.
        if (spriteRender == null || spDen == null || spVang == null) return;

        if (isVang)
        {
            spriteRender.sprite = spVang;
        }
        else
        {
            spriteRender.sprite = spDen;
        }
    }
}

/// <summary>
/// Same behaviour as Start91Control.
/// </summary>
public class Start92Control : MonoBehaviour
{
    public Sprite spDen;
    public Sprite spVang;

    SpriteRenderer spriteRender;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ChangSprite(bool isVang)
    {
        spriteRender = GetComponent<SpriteRenderer>();

        if (spriteRender == null || spDen == null || spVang == null) return;

        if (isVang)
        {
            spriteRender.sprite = spVang;
        }
        else
        {
            spriteRender.sprite = spDen;
        }
    }
}

/// <summary>
/// Same behaviour as Start91Control.
/// </summary>
public class Start93Control : MonoBehaviour
{
    public Sprite spDen;
    public Sprite spVang;

    SpriteRenderer spriteRender;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ChangSprite(bool isVang)
    {
        spriteRender = GetComponent<SpriteRenderer>();

        if (spriteRender == null || spDen == null || spVang == null) return;

        if (isVang)
        {
            spriteRender.sprite = spVang;
        }
        else
        {
            spriteRender.sprite = spDen;
        }
    }
}
