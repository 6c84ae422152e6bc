// Stand-in for the Unity engine (UnityEngine): blank art and sound, 2D bodies and colliders, and the
// small services (log, screen, application) that the game calls. Nothing is drawn or played aloud.
using System;

namespace UnityEngine
{
    /// <summary>A blank placeholder picture; only its name tells which one it is.</summary>
    public class Sprite : Object { }

    /// <summary>A blank placeholder sound; only its name tells which one it is.</summary>
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = clip != null;
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1f;
        public Vector2 velocity;

        /// <summary>A steady force for one fixed step changes the velocity by force / mass × step.</summary>
        public void AddForce(Vector2 force) => velocity += force * (Time.deltaTime / mass);
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D { }

    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collision2D(GameObject other) => gameObject = other;

        /// <summary>The other object of the contact.</summary>
        public GameObject gameObject { get; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header) => this.header = header;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout = -2;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }
}
