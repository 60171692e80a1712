// Stand-in for the Unity engine, which is not part of this project: only what the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Anything in a scene; counts as false once null or destroyed.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object _object)
        {
            return !ReferenceEquals(_object, null) && !_object.destroyed;
        }

        /// <summary>
        /// Copies a GameObject with a copy of each of its components.
        /// </summary>
        public static Object Instantiate(Object _original, Vector3 _position, Quaternion _rotation)
        {
            GameObject original = (GameObject)_original;
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    copy.Add(component.Copy());
                }
            }
            return copy;
        }

        public static void Destroy(Object _object)
        {
            GameObject gameObject = _object as GameObject;
            if (gameObject != null)
            {
                Engine.objects.Remove(gameObject);
                foreach (Component component in gameObject.components)
                {
                    Behaviour behaviour = component as Behaviour;
                    if (behaviour != null && behaviour.awoken && behaviour.enabled)
                    {
                        Engine.Call(behaviour, "OnDisable");
                    }
                }
            }
            _object.destroyed = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in Engine.objects)
            {
                found.AddRange(gameObject.components.FindAll(c => c is T).ConvertAll(c => (T)c));
            }
            return found.ToArray();
        }
    }

    /// <summary>
    /// An object of the scene, found by name or tag, holding components.
    /// </summary>
    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject(string _name)
        {
            name = _name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        internal Component Add(Component _component)
        {
            _component.gameObject = this;
            components.Add(_component);
            Behaviour behaviour = _component as Behaviour;
            if (behaviour != null)
            {
                behaviour.awoken = false;
                Engine.pending.Add(behaviour);
            }
            return _component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        public static GameObject Find(string _name)
        {
            return Engine.objects.Find(o => o.name == _name);
        }

        public static GameObject FindGameObjectWithTag(string _tag)
        {
            return Engine.objects.Find(o => o.tag == _tag);
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    /// <summary>
    /// Where a GameObject hangs in the scene.
    /// </summary>
    public class Transform : Component
    {
        public Transform parent;
    }

    /// <summary>
    /// A component that can be turned on and off; that calls its OnEnable or OnDisable.
    /// </summary>
    public class Behaviour : Component
    {
        private bool isEnabled = true;
        internal bool awoken;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    if (awoken)
                    {
                        Engine.Call(this, value ? "OnEnable" : "OnDisable");
                    }
                }
            }
        }
    }

    /// <summary>
    /// A script: the engine calls its Awake, OnEnable, Start and Update by name.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string _methodName)
        {
            Engine.Resume((System.Collections.IEnumerator)GetType().GetMethod(_methodName, Engine.Flags).Invoke(this, null));
        }
    }
}
