// A plain stand-in for the engine (Unity), not the engine: objects, components and scripts, as
// far as the scripts in src/ and the example use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // Takes effect at the end of the frame, or once t seconds of game time have passed.
        public static void Destroy(Object obj, float t = 0)
        {
            // Only GameObjects are scheduled here, so destroying a component or any other object
            // does nothing in this stub, unlike Unity, which removes the component.
            if (obj is GameObject go)
                EngineHost.Doom(go, t);
        }

        // Clones a GameObject with its components.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.active = source.activeSelf;
            // Only the source's own components are copied and its child objects are not, unlike
            // Unity, which clones the whole hierarchy under the object.
            foreach (var component in source.components.Where(c => !(c is Transform)))
                copy.Attach(component.Clone());
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            EngineHost.Say("created: " + copy.name);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool destroyed;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            EngineHost.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            EngineHost.Say((value ? "shown: " : "hidden: ") + name);
        }

        public static GameObject Find(string name) => EngineHost.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        // The object's own components and those of its active descendants, enabled or not.
        public Component[] GetComponentsInChildren(Type type)
        {
            var found = components.Where(type.IsInstanceOfType).ToList();
            foreach (var child in transform.children.Where(c => c.gameObject.activeSelf))
                found.AddRange(child.gameObject.GetComponentsInChildren(type));
            return found.ToArray();
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name => gameObject.name;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Calls the named method after time seconds of game time.
        public void Invoke(string methodName, float time) => EngineHost.Schedule(this, methodName, null, time);

        // Runs the routine to its first yield now, the rest as its yields come due.
        public void StartCoroutine(IEnumerator routine) => EngineHost.Resume(this, routine);

        public static void print(object message) => EngineHost.Say("print: " + message);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// Position and rotation are kept per object and do not follow a parent, unlike Unity,
        /// where a child's world position and direction move with its parent.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }
}
