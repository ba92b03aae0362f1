using UnityEngine;

/// <summary>
/// Public Remove lets the effect be ended from outside; PhaoHoa2 to PhaoHoa4 behave identically.
/// </summary>
public class PhaoHoa1 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Remove()
    {
        // Destroy takes effect at the end of the frame, so later code this frame still runs.
        Destroy(gameObject);
    }
}
public class PhaoHoa2 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Remove()
    {
        Destroy(gameObject);
    }
}
public class PhaoHoa3 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Remove()
    {
        Destroy(gameObject);
    }
}
public class PhaoHoa4 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Remove()
    {
        Destroy(gameObject);
    }
}
