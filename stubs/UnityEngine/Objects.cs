// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): objects live in the loaded scene that the Engine class below runs;
// Destroy takes effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Removes the object at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            Engine.destroyQueue.Add(obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>The first active object of that name in the scene, or null.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Adds the component, first adding what its [RequireComponent] names and is missing.</summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(required.type.IsInstanceOfType))
                {
                    AddComponent(required.type);
                }
            }
            return Attach((Component)Activator.CreateInstance(type));
        }

        T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        /// <summary>Calls the method of that name, instance or static, on every script of the object.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (var component in components.ToList())
            {
                received |= Engine.Call(component, methodName, value);
            }
            if (!received)
            {
                Console.Error.WriteLine($"SendMessage {methodName} has no receiver on {name}");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            var method = Engine.FindMethod(GetType(), methodName);
            if (method == null)
            {
                Console.Error.WriteLine($"Coroutine '{methodName}' couldn't be started on {name}");
                return;
            }
            StartCoroutine((IEnumerator)Engine.Invoke(method, this, null));
        }

        /// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Routine { owner = this, body = routine });
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Routine { owner = this, method = methodName, resumeAt = Engine.now + time });
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        /// <summary>Euler angles in degrees; a parent's rotation is not passed on.</summary>
        public Vector3 eulerAngles { get; set; }

        /// <summary>World position: the parent's position plus the local one.</summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void Rotate(Vector3 eulers)
        {
            eulerAngles += eulers;
        }
    }
}
