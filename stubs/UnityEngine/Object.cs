// Stand-in for the game engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform and what Instantiate and Destroy do), written from what the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>False when null or destroyed.</summary>
        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        public static Object Instantiate(Object original)
        {
            Transform from = Engine.GameObjectOf(original).transform;
            return Instantiate(original, from.position, from.rotation);
        }

        /// <summary>
        /// Copies the object, its components field by field and its children as "name(Clone)";
        /// fields that point into the original point into the copy. The copy is placed, then woken.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            var parts = new List<(Component source, Component made)>();
            GameObject copy = Clone(Engine.GameObjectOf(original), null, copies, parts);
            copy.name += "(Clone)";
            foreach ((Component source, Component made) in parts)
            {
                for (Type type = source.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(source);
                        // Every field is copied, private ones included. Unity copies only
                        // serialized fields and leaves private, non-serialized fields of the copy
                        // at their defaults.
                        field.SetValue(made, value is Object o && copies.TryGetValue(o, out Object counterpart) ? counterpart : value);
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach ((Component _, Component made) in parts) Engine.Wake(made);
            return copies[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> copies, List<(Component, Component)> parts)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            copy.transform.SetLocal(source.transform, parent);
            foreach (Component part in source.components.Skip(1))
            {
                var made = (Component)Activator.CreateInstance(part.GetType());
                copy.Attach(made);
                copies[part] = made;
                parts.Add((part, made));
            }
            foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform, copies, parts);
            return copy;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>Takes effect at the end of the frame, or t seconds of game time later.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj != null) Engine.destroys.Add((obj, Time.time + t));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.GameObjectOf(target).transform.root.gameObject.kept = true;
        }

        /// <summary>Live scene components of that type, in the order they were made.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            // Only components are searched, so asking for typeof(GameObject) gives an empty array
            // in this stub, unlike Unity, which returns the scene's game objects.
            Component[] found = Engine.components.Where(c => type.IsInstanceOfType(c)).ToArray();
            Array array = Array.CreateInstance(type, found.Length);
            Array.Copy(found, array, found.Length);
            return (Object[])array;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool inScene;
        internal bool kept;

        public string tag = "Untagged";
        public int layer;

        /// <summary>A new object is in the scene at once.</summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            if (inScene) Engine.objects.Add(this);
            Attach(new Transform());
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

        /// <summary>Adds first what [RequireComponent] names, then wakes the component in a scene.</summary>
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null) AddComponent(required.type);
            }
            var component = (Component)Activator.CreateInstance(componentType);
            Attach(component);
            Engine.Wake(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
            if (inScene) Engine.components.Add(component);
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c));
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        /// <summary>Calls the method on every behaviour of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no behaviour handles is silently ignored here. Unity's SendMessage,
            // by default, logs an error when there is no receiver.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(behaviour, methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Only an exact name is matched here. Unity's GameObject.Find also accepts a
            // slash-separated path and skips inactive objects.
            return Engine.objects.FirstOrDefault(o => o && o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o && o.tag == tag);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool started;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
        public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
        public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
        public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
        public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public Component GetComponent(Type type) { return owner.GetComponent(type); }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
    }

    /// <summary>Position and rotation in the world; a child keeps its offset from its parent.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPosition;
        Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set
            {
                Quaternion world = Quaternion.Normalized(value);
                localRotation = parentTransform == null ? world : Quaternion.Inverse(parentTransform.rotation) * world;
            }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        internal void SetLocal(Transform source, Transform parent)
        {
            parentTransform = parent;
            parent?.children.Add(this);
            localPosition = source.localPosition;
            localRotation = source.localRotation;
        }

        /// <summary>
        /// Only direct children are matched by exact name in this stub. Unity's Transform.Find also
        /// follows a slash-separated path down through descendants.
        /// </summary>
        public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }

        /// <summary>Degrees about its own axes.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public sealed class Coroutine
    {
        internal Coroutine()
        {
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
