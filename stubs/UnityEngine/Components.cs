// Stand-in for the Unity engine's 2D, audio and rendering components: plain holders of what the
// code sets and reads. No art exists: sprites and textures are blank and carry only a name.
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public enum TextureFormat { ARGB32 = 5, DXT1 = 10, DXT5 = 12 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            name = "Texture2D";
        }

        /// <summary>The image data itself is kept only by its size; nothing is drawn.</summary>
        public int loadedBytes { get; private set; }

        /// <summary>
        /// Unity decodes the image and returns false on unreadable data; this stub keeps only the
        /// byte count, so any non-empty array succeeds.
        /// </summary>
        internal bool LoadImage(byte[] data)
        {
            loadedBytes = data == null ? 0 : data.Length;
            return loadedBytes > 0;
        }
    }

    public sealed class Sprite : Object
    {
        private Sprite() { }

        internal Sprite(string name) { this.name = name; }

        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite(texture == null ? "Sprite" : texture.name) { texture = texture };
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool mute { get; set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }

    public class Camera : Behaviour
    {
        private static Camera mainCamera;

        public static Camera main
        {
            get
            {
                if (mainCamera == null) mainCamera = Runtime.Current.SceneObject("Main Camera").GetComponent<Camera>();
                return mainCamera;
            }
        }

        public float aspect { get; set; } = 16f / 9f;

        /// <summary>
        /// Returns the point unchanged, where Unity converts screen pixels into world space through
        /// the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public struct RaycastHit2D
    {
        internal Collider2D hitCollider;

        public Collider2D collider { get { return hitCollider; } }
        public Transform transform { get { return hitCollider == null ? null : hitCollider.transform; } }

        public static implicit operator bool(RaycastHit2D hit) { return hit.hitCollider != null; }
    }

    public static class Physics2D
    {
        /// <summary>Hits the object the last tap landed on, where the ray starts at that tap.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            // Unity casts against all colliders; this hits only the last tapped object whose
            // position equals the origin, adding a BoxCollider2D if it has no Collider2D.
            GameObject tapped = Runtime.Current.lastTapped;
            if (tapped == null || !tapped.activeInHierarchy) return new RaycastHit2D();
            Vector3 p = tapped.transform.position;
            if (p.x != origin.x || p.y != origin.y) return new RaycastHit2D();
            return new RaycastHit2D { hitCollider = tapped.GetComponent<Collider2D>() ?? tapped.AddComponent<BoxCollider2D>() };
        }
    }
}
