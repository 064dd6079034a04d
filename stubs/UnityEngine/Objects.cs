// Stand-in for the Unity engine: objects, game objects, components and behaviours, with the
// engine's cloning, destruction and lookup rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized]
        string objectName;

        /// <summary>Set once Destroy has taken effect; from then on the object compares equal to null.</summary>
        [NonSerialized]
        internal bool destroyed;

        /// <summary>Destroy was called on it without a delay: it goes at the end of this frame and runs no Update before.</summary>
        [NonSerialized]
        internal bool doomed;

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        static bool Gone(Object o) => o is null || o.destroyed;

        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !Gone(o);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;

        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        public static Object Instantiate(Object original) => Clone(original, null);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Clone(original, (position, rotation));

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) => Destroy(obj, 0);

        /// <summary>Takes effect at the end of the first frame that is t seconds of game time on.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (Gone(obj))
                return;
            obj.doomed |= t <= 0;
            Host.destroys.Add((obj, Host.clock + t));
        }

        static Object Clone(Object original, (Vector3, Quaternion)? place)
        {
            if (original is GameObject go)
                return go.Clone(place);
            if (original is Component c)
            {
                var copy = c.gameObject.Clone(place);
                return copy.components[c.gameObject.components.IndexOf(c)];
            }
            var other = (Object)original.MemberwiseClone();
            other.name = original.name + "(Clone)";
            return other;
        }
    }

    public class GameObject : Object
    {
        [NonSerialized]
        internal readonly List<Component> components = new List<Component>();

        [NonSerialized]
        bool active = true;

        /// <summary>Made by Host.Prefab: outside the scene.</summary>
        [NonSerialized]
        internal bool prefab;

        public string tag = "Untagged";

        /// <summary>Made by the host: a new object in the scene, with its Transform.</summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public GameObject gameObject => this;

        public Transform transform => (Transform)components[0];

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.owner = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>Live and active in the scene: what Find sees, and what the frame loop runs.</summary>
        internal bool InPlay => !destroyed && active && !prefab;

        public static GameObject Find(string name) => Host.scene.FirstOrDefault(o => o.InPlay && o.name == name);

        public static GameObject FindWithTag(string tag) => Host.scene.FirstOrDefault(o => o.InPlay && o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Host.scene.Where(o => o.InPlay && o.tag == tag).ToArray();

        /// <summary>
        /// Copies the object and its components into the scene. Field values are copied, except those
        /// marked NonSerialized; a field that held this object or one of its components holds the
        /// copy's.
        /// </summary>
        internal GameObject Clone((Vector3, Quaternion)? place)
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [this] = copy };
            copy.components.Clear();
            foreach (var c in components)
            {
                var d = (Component)Activator.CreateInstance(c.GetType());
                d.owner = copy;
                copy.components.Add(d);
                map[c] = d;
            }
            foreach (var c in components)
                for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsDefined(typeof(NonSerializedAttribute), false))
                            f.SetValue(map[c], Remap(f.GetValue(c), map));
            if (place.HasValue)
                (copy.transform.position, copy.transform.rotation) = place.Value;
            return copy;
        }

        static object Remap(object value, Dictionary<object, object> map)
        {
            if (value != null && map.TryGetValue(value, out var mapped))
                return mapped;
            if (value is Object[] array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(Remap(array[i], map), i);
                return copy;
            }
            return value;
        }
    }

    public class Component : Object
    {
        [NonSerialized]
        internal GameObject owner;

        public GameObject gameObject => owner;

        public override string name
        {
            get => owner.name;
            set => owner.name = value;
        }

        public Transform transform => owner.transform;

        public GUITexture guiTexture => GetComponent<GUITexture>();

        public GUIText guiText => GetComponent<GUIText>();

        public Animation animation => GetComponent<Animation>();

        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public Renderer renderer => GetComponent<Renderer>();

        public T GetComponent<T>() => owner.GetComponent<T>();

        public Component GetComponent(Type type) => owner.GetComponent(type);
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Quaternion rotation = Quaternion.identity;

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized]
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null));
    }

    public class Camera : Behaviour
    {
        /// <summary>The camera of the first active scene object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }
}
