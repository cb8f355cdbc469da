// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves: the object model that the
// game's scripts run on. Only the members the scripts call, plus what a host needs to build a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool IsDestroyed { get { return destroyed; } }

        /// <summary>False for null and for destroyed objects, as in Unity.</summary>
        public static implicit operator bool(Object obj)
        {
            return !(obj is null) && !obj.IsDestroyed;
        }

        public static void Destroy(Object obj)
        {
            PlayerLoop.ScheduleDestroy(obj, 0);
        }

        public static void Destroy(Object obj, float t)
        {
            PlayerLoop.ScheduleDestroy(obj, t);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return PlayerLoop.Instantiate(original, position, rotation);
        }

        /// <summary>
        /// A shallow copy, so a clone's arrays and lists are the same objects as the original's,
        /// whereas Unity's Instantiate gives the clone its own copies of serialized arrays and
        /// lists.
        /// </summary>
        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

        internal override bool IsDestroyed { get { return destroyed || owner.IsDestroyed; } }

        public Component GetComponent(Type type)
        {
            return owner.GetComponent(type);
        }

        public T GetComponent<T>() where T : Component
        {
            return owner.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>Adding a script that carries this attribute adds the required component when it is missing.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type requiredType;

        public RequireComponent(Type requiredComponent)
        {
            requiredType = requiredComponent;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly Transform ownTransform;

        public string tag = "Untagged";
        public int layer;
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = AddComponent<Transform>();
            PlayerLoop.scene.Add(this);
        }

        public Transform transform { get { return ownTransform; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

        internal bool ActiveInHierarchy
        {
            get { return active && (ownTransform.parent is null || ownTransform.parent.gameObject.ActiveInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            // The name must match the whole name, so a path such as "Parent/Child" finds nothing
            // here, whereas Unity's GameObject.Find reads a name containing '/' as a path down the
            // hierarchy.
            return PlayerLoop.scene.FirstOrDefault(o => o.name == name && !o.destroyed && o.ActiveInHierarchy);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds a component as a scene file would: required components first, and null serialized
        /// fields (strings, arrays, serializable classes such as GUIStyle) filled with empty values.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.requiredType) is null)
                    AddComponent(need.requiredType);
            Component component = (Component)Activator.CreateInstance(type);
            component.owner = this;
            if (component is MonoBehaviour)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (field.GetValue(component) is null)
                        field.SetValue(component, EmptyValue(field.FieldType));
            components.Add(component);
            return component;
        }

        static object EmptyValue(Type type)
        {
            if (type == typeof(string))
                return "";
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type))
                return Activator.CreateInstance(type);
            return null;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        /// <summary>Calls the method of that name, public or not, on each of this object's scripts.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A message that no script on the object has a method for passes silently here,
            // whereas Unity's SendMessage, with its default RequireReceiver option, logs an error
            // when nothing receives it.
            if (!ActiveInHierarchy || destroyed)
                return;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                if (!script.destroyed)
                    PlayerLoop.Call(script, methodName, value);
        }
    }
}
