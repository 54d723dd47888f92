// Stand-in for the Unity engine's built-in components and static services that the scripts call
// (Renderer, colliders, AudioSource, ParticleSystem, Camera, Input, Cursor, Application, Time,
// WaitForSeconds, RequireComponent). Nothing is drawn or heard: they keep the state they are given.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder { get; set; }

        /// <summary>A box centred on the object's world position, as large as its local scale.</summary>
        public Bounds bounds => new Bounds(transform.position, transform.localScale);
    }

    public class BoxCollider : Component
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public class BoxCollider2D : Component
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool loop { get; set; }

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    /// <summary>The one camera: screen and world coordinates are the same.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Input
    {
        /// <summary>The pointer, set by the host through Engine.MovePointer.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static bool multiTouchEnabled { get; set; } = true;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Requests the load: the old scene goes and the new one is built at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.pendingLevel = index;
        }
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }
}
