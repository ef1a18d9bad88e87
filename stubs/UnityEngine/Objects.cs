// Stand-in for the Unity engine, not Unity itself: Unity's names for the objects, components and
// behaviours that the game's scripts call, and no more. Engine.cs steps them as Unity would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Here the object goes at once and the argument must be a GameObject; Unity destroys at
        /// the end of the frame, and destroying a component removes just that component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject o in Engine.objects)
            {
                T found = o.activeInHierarchy ? o.GetComponent<T>() : null;
                if (found != null) return found;
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found) return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (components.Find(c => required.type.IsInstanceOfType(c)) == null) AddComponent(required.type);
            }
            Component added = (Component)Activator.CreateInstance(type);
            added.gameObject = this;
            components.Add(added);
            if (added is MonoBehaviour behaviour) Engine.toAwake.Add(behaviour);
            return added;
        }

        /// <summary>Calls the method on every component that has it, public or not.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no component has is passed over silently, whereas Unity's SendMessage
            // logs an error by default when nothing receives it.
            foreach (Component c in components.ToArray())
            {
                Engine.Call(c, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position is a plain field: moving a parent leaves its children where they are, unlike
        /// Unity, where children follow.
        /// </summary>
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent;

        public Transform root
        {
            get { return parent == null ? this : parent.root; }
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            Engine.Later(this, Time.time + time, () => Engine.Call(this, methodName, null));
        }

        public void StartCoroutine(string methodName)
        {
            Engine.Resume(this, (System.Collections.IEnumerator)Engine.Call(this, methodName, null));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SerializeField : Attribute { }

    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}
