// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours, as the game's
// scripts use them. Not the engine itself.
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

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        /// <summary>False when null or destroyed, as in the engine.</summary>
        public static implicit operator bool(Object o) => Alive(o);
        /// <summary>
        /// Two distinct destroyed objects are equal here; Unity compares their instance IDs and
        /// finds them unequal.
        /// </summary>
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        /// <summary>
        /// Reference equality only: a destroyed object's Equals(null) is false here but true in
        /// Unity.
        /// </summary>
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>
        /// Only a GameObject can be cloned here, and a component throws on the cast; Unity clones
        /// the component's object.
        /// </summary>
        public static Object Instantiate(Object original) => Engine.Clone((GameObject)original, null);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Engine.Clone((GameObject)original, (position, rotation));

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        /// <summary>
        /// A component becomes null on its way to Engine.Destroy; Unity removes just that
        /// component.
        /// </summary>
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj as GameObject, t);
    }

    /// <summary>One made while the game runs is awake at once; one that a scene's builder makes wakes once the builder returns.</summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab, awake;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { owner = this };
            components.Add(transform);
            awake = !Engine.building;
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        internal bool IsPrefab => isPrefab || transform.parent != null && transform.parent.gameObject.IsPrefab;
        internal bool Live => !destroyed && !IsPrefab;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.owner = this;
            components.Add(component);
            if (awake && Live) Engine.Wake(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag => owner.tag;
        public override string name { get => owner.name; set => owner.name = value; }
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        public T GetComponent<T>() => owner.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal Vector3 local;
        internal readonly List<Transform> children = new List<Transform>();

        public Quaternion rotation { get; set; } = Quaternion.identity;

        /// <summary>World position; a child keeps its offset from its parent.</summary>
        public Vector3 position
        {
            // The parent's rotation is ignored, unlike in Unity, where a child's offset turns with
            // its parent.
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent
        {
            get => parentTransform;
            set { Vector3 world = position; Attach(value); position = world; }
        }

        internal void Attach(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                // Disabling sends nothing here; Unity calls OnDisable.
                bool wakes = value && !isEnabled && owner.awake && owner.Live;
                isEnabled = value;
                if (wakes) Engine.Send(this, "OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time, 0f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Invoke(this, methodName, time, repeatRate);
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Coroutine { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>AddComponent adds the named component first when the object lacks it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    /// <summary>There is no editor here, so this changes nothing.</summary>
    public sealed class ExecuteInEditMode : Attribute { }
}
