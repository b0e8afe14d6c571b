/*
 * Stand-in for the Unity engine's built-in components: sprites, bodies, colliders, animator,
 * sound and UI text. Nothing is drawn or heard: a sound that plays prints one line, and a body
 * moves by its velocity each frame (no gravity, no collisions; the host reports contacts).
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class SpriteRenderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; } = new Material();
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Animator : Behaviour
    {
        internal readonly SortedDictionary<string, bool> flags = new SortedDictionary<string, bool>();

        public void SetBool(string name, bool value) => flags[name] = value;
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Debug.Log("sound: " + name);
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class ParticleSystem : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}
