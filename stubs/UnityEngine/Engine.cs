// Stand-in for the Unity engine's player loop, driven by a host program (the example, the tests):
// scenes registered by build index, a simulated clock with a fixed frame time and no sleeping, and
// in each frame Start, the pointer's mouse messages, Update, coroutines, Invoke, then Destroy and a
// requested level load. An exception thrown by a script is not caught.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        const double Epsilon = 1e-4;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Routine> invokes = new List<Routine>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int? pendingLevel;
        static long frame;
        static GameObject pointerTarget;
        static bool pressPending;
        static bool releasePending;

        /// <summary>Every object of the loaded scene, active or not, for the host.</summary>
        public static IReadOnlyList<GameObject> scene => objects;

        /// <summary>Seconds since Begin.</summary>
        internal static double now => frame * (double)FrameTime;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string method;
            public double resumeAt;
        }

        public static void RegisterScene(int index, Action build)
        {
            scenes[index] = build;
        }

        /// <summary>Sets the clock to 0 and loads the level at once, as the player does at start.</summary>
        public static void Begin(int level)
        {
            frame = 0;
            pendingLevel = level;
            EndFrame();
        }

        public static void Run(double seconds)
        {
            double end = now + seconds;
            while (now < end - Epsilon)
            {
                Step();
            }
        }

        public static void Step()
        {
            foreach (var behaviour in Behaviours().Where(b => !b.started && b.enabled))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            Pointer();
            foreach (var behaviour in Behaviours().Where(b => b.started && b.enabled))
            {
                Call(behaviour, "Update", null);
            }
            foreach (var routine in routines.Where(r => r.resumeAt <= now + Epsilon).ToList())
            {
                routines.Remove(routine);
                if (!routine.owner.destroyed)
                {
                    Resume(routine);
                }
            }
            foreach (var due in invokes.Where(r => r.resumeAt <= now + Epsilon).ToList())
            {
                invokes.Remove(due);
                if (!due.owner.destroyed && !Call(due.owner, due.method, null))
                {
                    Console.Error.WriteLine($"Trying to Invoke method: {due.owner.GetType().Name}.{due.method} couldn't be called.");
                }
            }
            EndFrame();
            frame++;
        }

        /// <summary>Presses the pointer on the object: OnMouseDown in the next frame, then OnMouseDrag each frame.</summary>
        public static void Press(GameObject target)
        {
            pointerTarget = target;
            Input.mousePosition = target.transform.position;
            pressPending = true;
        }

        public static void MovePointer(Vector3 position)
        {
            Input.mousePosition = position;
        }

        /// <summary>Releases the pointer: OnMouseUp in the next frame.</summary>
        public static void Release()
        {
            releasePending = true;
        }

        static void Pointer()
        {
            if (pointerTarget == null)
            {
                return;
            }
            var target = pointerTarget;
            string message = "OnMouseDrag";
            if (pressPending)
            {
                message = "OnMouseDown";
                pressPending = false;
            }
            else if (releasePending)
            {
                message = "OnMouseUp";
                releasePending = false;
                pointerTarget = null;
            }
            if (!target.activeInHierarchy)
            {
                return;
            }
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
            {
                Call(behaviour, message, null);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                return;
            }
            var wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = now + (wait != null ? wait.seconds : FrameTime / 2);
            routines.Add(routine);
        }

        static void EndFrame()
        {
            foreach (Component component in destroyQueue.ToList())
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
            destroyQueue.Clear();
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                foreach (var component in objects.SelectMany(o => o.components))
                {
                    component.destroyed = true;
                }
                objects.Clear();
                routines.Clear();
                invokes.Clear();
                pointerTarget = null;
                Application.loadedLevel = level;
                scenes[level]();
            }
        }

        /// <summary>Calls the named method of the target if its type has one; false if not.</summary>
        internal static bool Call(object target, string name, object value)
        {
            var method = FindMethod(target.GetType(), name);
            if (method != null)
            {
                Invoke(method, target, value);
            }
            return method != null;
        }

        /// <summary>The method of that name, public or not, instance or static, taking at most one value.</summary>
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var found))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (var t = type; found == null && t != null; t = t.BaseType)
                {
                    found = t.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                }
                methods[(type, name)] = found;
            }
            return found;
        }

        internal static object Invoke(MethodInfo method, object target, object value)
        {
            var args = method.GetParameters().Length == 1 ? new[] { value } : null;
            return method.Invoke(method.IsStatic ? null : target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
