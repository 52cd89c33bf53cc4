// Stand-in for the Unity engine's objects and components (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Renderer, AudioSource), with only the members that the scripts in src/ call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Puts a copy in the scene: the same components and field values, transform and children.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = Copy(original);
            copy.name = original.name + "(Clone)";
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            return copy;
        }

        static GameObject Copy(GameObject original)
        {
            var copy = new GameObject(original.name, true) { active = original.active };
            copy.components.Clear();
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                if (clone is Transform transform)
                {
                    transform.parent_ = null;
                    transform.children = new List<Transform>();
                    copy.transform = transform;
                }
            }
            foreach (var child in original.transform.children)
            {
                var childCopy = Copy(child.gameObject);
                childCopy.transform.parent_ = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }

        /// <summary>Takes the object and its children out of the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.Destroy(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene)
                Engine.scene.Add(this);
        }

        public Transform transform { get; internal set; }

        public bool activeSelf => active;

        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>An active scene object of that name, or null.</summary>
        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform replacement)
            {
                replacement.Take(transform);
                components.Remove(transform);
                transform = replacement;
            }
            components.Add(component);
            return component;
        }

        /// <summary>Calls the parameterless method of that name on each component that has one.</summary>
        public void SendMessage(string methodName, SendMessageOptions options)
        {
            foreach (var component in components.ToList())
                Engine.Call(component, methodName);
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

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs at once up to the first yield, then as the engine's frames go by.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public static void print(object message) => System.Console.WriteLine(message);
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>There is no sound device here, so it plays nothing.</summary>
    public class AudioSource : Behaviour
    {
        public void Play()
        {
        }
    }
}
