// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): a plain object hierarchy with Unity's activation and lifecycle rules, run by Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return o is null || o.destroyed; }

        // As in Unity, a destroyed object compares equal to null and is false.
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other is null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            Dictionary<Object, Object> copies = Engine.Clone(source);
            GameObject copy = (GameObject)copies[source];
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = position;
            copy.transform.rotation = rotation;
            Engine.Refresh(copy);
            return (T)copies[original];
        }

        // Carried out at the end of the frame, as Unity does.
        public static void Destroy(Object obj)
        {
            if (!(obj is null)) Engine.destroyQueue.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.DestroyNow(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.roots.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parentTransform is null || transform.parentTransform.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Refresh(this);
        }

        // Stands in for the scene file: a missing component is added (null only where it cannot be made).
        public T GetComponent<T>() where T : Component
        {
            if (transform is T t) return t;
            return TryGetComponent(out T found) || typeof(T).IsAbstract ? found : AddComponent<T>();
        }

        // Finds a component without adding one (the host's view of the scene).
        public bool TryGetComponent<T>(out T component) where T : Component
        {
            // Only added components are searched, and the Transform is never added to that list,
            // so TryGetComponent<Transform> gives false in this stub, unlike Unity, which finds
            // it.
            component = components.OfType<T>().FirstOrDefault();
            return !(component is null);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.AddWidgets(c);
            Engine.Refresh(this);
            return c;
        }

        public static GameObject Find(string name)
        {
            return Engine.FindActive(name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// This stub has no enabled property, unlike Unity's Behaviour.
    /// </summary>
    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, enabledCalled, started, startQueued;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Call(this, methodName, Engine.now + time));
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion rotation { get; set; }

        /// <summary>
        /// The world position only adds up the parents' local positions, ignoring their rotation
        /// and scale, and it has no setter, unlike Unity, which applies both and lets the position
        /// be set.
        /// </summary>
        public Vector3 position
        {
            get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public Transform parent
        {
            get { return parentTransform; }
            set { Engine.SetParent(this, value); }
        }

        // Stands in for the scene file: the objects of a missing path are created (active).
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = current.children.Find(c => c.gameObject.name == part);
                if (next is null)
                {
                    next = new GameObject(part).transform;
                    next.parent = current;
                }
                current = next;
            }
            return current;
        }
    }
}
