// Stand-in for the Unity engine's built-in components and static services: renderers, colliders,
// audio and particles keep their state only; nothing is drawn or heard.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
        public bool enabled { get; set; } = true;

        /// <summary>Size of the box round the object's position, as the scene gives it.</summary>
        public Vector3 size { get; set; }

        public Bounds bounds { get { return new Bounds(transform.position, size); } }
    }

    public class MeshRenderer : Renderer { }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>The stand-in's screen is the world plane, so screen points are world points.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool multiTouchEnabled { get; set; } = true;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Time
    {
        public static float deltaTime { get { return Engine.FrameTime; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Loads the scene of that build index at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Engine.buildSettings.Length)
                throw new ArgumentOutOfRangeException(nameof(index), "scene " + index + " is not in the build settings");
            Engine.pendingLevel = index;
        }

        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type[] types;

        public RequireComponent(Type type) { types = new[] { type }; }
    }
}
