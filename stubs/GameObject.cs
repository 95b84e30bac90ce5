// Stand-in for the Unity engine: its objects and components, in their plainest working form.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of all that the engine keeps; == and != compare references.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !ReferenceEquals(a, b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();
    }

    /// <summary>
    /// An object of the current scene: it joins the scene when it is made.
    /// </summary>
    public class GameObject : Object
    {
        public string tag = "Untagged";

        public bool activeSelf = true;

        public readonly Transform transform;

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Finds active objects only.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.activeSelf && o.name == name);

        public void SetActiveRecursively(bool state)
        {
            activeSelf = state;
            Console.WriteLine(name + (state ? " shown" : " hidden"));
        }

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>
        /// A script added to an active object gets Awake, then Main, its top-level code.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                Engine.Send(component, "Awake");
                Engine.Send(component, "Main");
            }
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>
        /// Calls the method on each script of the object, with the value, or with nothing where it takes no parameter.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToArray())
            {
                Engine.Send(component, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public Transform transform => gameObject.transform;

        public AudioSource audio => gameObject.GetComponent<AudioSource>();
    }

    /// <summary>
    /// Stand-in transforms don't rotate.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;

        public Vector3 TransformDirection(Vector3 direction) => direction;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// A sphere of radius around its transform's position.
    /// </summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    /// <summary>
    /// Orthographic, one pixel one unit, looking along +z.
    /// </summary>
    public class Camera : Component
    {
        public static Camera main => Engine.Active<Camera>().FirstOrDefault();

        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position + position, Vector3.forward);
    }

    /// <summary>
    /// No sound device: playing marks the source and writes a line.
    /// </summary>
    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine(name + " plays sound");
        }
    }

    public class Texture2D : Object
    {
    }

    public class Font : Object
    {
    }

    public class AudioClip : Object
    {
    }
}
