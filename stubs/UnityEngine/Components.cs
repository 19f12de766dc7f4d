// Stand-in for the Unity engine's built-in components: renderers, colliders, sound, particles and
// the camera. They keep state only: nothing is drawn or heard. A renderer's and a collider's
// bounds are a box of the collider's size (1 x 1 for a renderer) scaled by the object's scale and
// centred on its position.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public Bounds bounds { get { return Host.Box(transform, new Vector3(1, 1, 1)); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds { get { return Host.Box(transform, new Vector3(1, 1, 1)); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
        public override Bounds bounds { get { return Host.Box(transform, size); } }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public virtual Bounds bounds { get { return Host.Box(transform, new Vector3(1, 1, 1)); } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        public override Bounds bounds { get { return Host.Box(transform, size); } }
    }

    public class Collision2D
    {
    }

    public class AudioSource : Behaviour
    {
        double playFrom = -1;

        public void Play() { playFrom = Host.time; }
        public void PlayDelayed(float delay) { playFrom = Host.time + delay; }
        public void Stop() { playFrom = -1; }
        public bool isPlaying { get { return playFrom >= 0 && Host.time + Host.Slack >= playFrom; } }
    }

    public class ParticleSystem : Component
    {
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public bool isPlaying { get; private set; }
    }

    public class Camera : Behaviour
    {
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;
        public float fieldOfView { get; set; } = 60;

        /// <summary>The first enabled camera on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.objects)
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled && go.activeInHierarchy) return c;
                }
                return null;
            }
        }

        /// <summary>The stand-in's screen is measured in world units about the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + position; }
    }
}
