// Stand-in for the Unity engine: the built-in components that the game's scripts use. There is no
// renderer: sprites are blank placeholders with a size, sounds are logged when they play.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localPosition { get { return position; } set { position = value; } }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Quaternion rotation { get; set; } = Quaternion.identity;

        /// <summary>Turns the transform about the axis through its position by the angle in radians.</summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public float aspect { get { return (float)Screen.width / Screen.height; } }

        /// <summary>The camera of the object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject go = Engine.objects.Find(o => o.active && o.tag == "MainCamera" && o.GetComponent<Camera>() != null);
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2f * orthographicSize / Screen.height;
            return new Vector3(transform.position.x + (p.x - Screen.width / 2f) * unit, transform.position.y + (p.y - Screen.height / 2f) * unit, transform.position.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float unit = 2f * orthographicSize / Screen.height;
            return new Vector3(Screen.width / 2f + (p.x - transform.position.x) / unit, Screen.height / 2f + (p.y - transform.position.y) / unit, p.z - transform.position.z);
        }
    }

    public class Sprite : Object
    {
        public Bounds bounds;

        /// <summary>A blank sprite of this size, centred on its pivot.</summary>
        public Sprite(string name, float width, float height)
        {
            this.name = name;
            bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0f));
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public AudioClip clip;
        float endTime;

        public bool isPlaying { get { return Engine.realTime < endTime; } }

        /// <summary>Plays the clip for its length; logged unless muted.</summary>
        public void Play()
        {
            if (clip == null) return;
            endTime = Engine.realTime + clip.length;
            if (!mute) Debug.Log("[sound] " + clip.name);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Debug.Log("[sound] " + clip.name + " at " + position);
        }
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1f;
        public Vector2 velocity;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public void MovePosition(Vector2 position)
        {
            this.position = position;
        }

        /// <summary>The force acts for one frame step.</summary>
        public void AddForce(Vector2 force)
        {
            velocity = velocity + force * (Time.deltaTime / mass);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        public Vector2 center;

        public override Bounds bounds { get { return new Bounds(transform.position + (Vector3)center, size); } }
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };

        public override Bounds bounds
        {
            get
            {
                Vector2 min = points[0];
                Vector2 max = points[0];
                foreach (Vector2 p in points)
                {
                    min = new Vector2(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y));
                    max = new Vector2(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y));
                }
                return new Bounds(transform.position + (Vector3)((min + max) * 0.5f), max - min);
            }
        }
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public Collider2D collider { get; private set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct RaycastHit2D
    {
        public RaycastHit2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public Collider2D collider { get; private set; }

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>The clips' animation events (asset data, registered by the host): state name -> method names.</summary>
        public static readonly Dictionary<string, string[]> events = new Dictionary<string, string[]>();
        /// <summary>The state that it plays by itself when its object starts (set by the host's scene builder).</summary>
        public string entryState;
        internal string state;

        /// <summary>Starts the state unless it is already playing; its events are sent at the end of the frame.</summary>
        public void Play(string stateName)
        {
            if (stateName == state) return;
            state = stateName;
            Engine.startedStates.Add(new KeyValuePair<Animator, string>(this, stateName));
        }
    }
}
