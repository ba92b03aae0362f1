/*
 * Switches a star's SpriteRenderer between two assigned sprites: spVang when the flag is true and
 * spDen otherwise. Start91Control, Start92Control and Start93Control each hold an identical copy
 * of this logic. The per-level star classes at the end derive from Start91Control, so they all
 * answer ChangSprite the same way. Start and Update are empty, so the sprite changes only when
 * outside code calls ChangSprite.
 */
using UnityEngine;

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

    /// <summary>
    /// Fetches the SpriteRenderer on every call rather than caching it at startup, so the call
    /// works at any point in the object's life. The field only keeps the result of the latest
    /// lookup.
    /// </summary>
    public void ChangSprite(bool isVang)
    {
        spriteRender = GetComponent<SpriteRenderer>();

        // If the renderer or either sprite is missing, the call does nothing and the current
        // sprite stays. Both sprites must be assigned even to show just one of them.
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

    /// <summary>
    /// Identical to Start91Control.ChangSprite; a change here must be repeated in the other two
    /// copies.
    /// </summary>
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

    /// <summary>
    /// Third identical copy of the same lookup, guard and sprite switch.
    /// </summary>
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
/// The stars of the level buttons 1 to 8 and 10; same behaviour as Start91Control.
/// </summary>
public class Start11Control : Start91Control { }
/// <summary>
/// These empty subclasses add no code. Each is a distinct component type that inherits the spDen
/// and spVang fields and the ChangSprite behaviour.
/// </summary>
public class Start12Control : Start91Control { }
public class Start13Control : Start91Control { }
public class Start21Control : Start91Control { }
public class Start22Control : Start91Control { }
public class Start23Control : Start91Control { }
public class Start31Control : Start91Control { }
public class Start32Control : Start91Control { }
public class Start33Control : Start91Control { }
public class Start41Control : Start91Control { }
public class Start42Control : Start91Control { }
public class Start43Control : Start91Control { }
public class Start51Control : Start91Control { }
public class Start52Control : Start91Control { }
public class Start53Control : Start91Control { }
public class Start61Control : Start91Control { }
public class Start62Control : Start91Control { }
public class Start63Control : Start91Control { }
public class Start71Control : Start91Control { }
public class Start72Control : Start91Control { }
public class Start73Control : Start91Control { }
public class Start81Control : Start91Control { }
public class Start82Control : Start91Control { }
public class Start83Control : Start91Control { }
public class Start101Control : Start91Control { }
public class Start102Control : Start91Control { }
public class Start103Control : Start91Control { }
