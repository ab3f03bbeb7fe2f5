// Stand-in for Unity's object model: Object, GameObject, Transform, the components and coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            return Engine.Copy(source, source.transform.position);
        }

        /// <summary>
        /// The rotation is ignored here; Unity gives the copy that rotation.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Copy((GameObject)original, position);
        }

        /// <summary>
        /// Only a GameObject can be destroyed here, as the cast throws for a component, which
        /// Unity's Destroy removes on its own.
        /// </summary>
        public static void Destroy(Object obj, float t = 0)
        {
            Engine.Destroy((GameObject)obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.Remove((GameObject)obj);
        }

        public static Object[] FindObjectsOfType(System.Type type)
        {
            return Engine.objects.Cast<Object>().Concat(Engine.objects.SelectMany(o => o.components)).Where(type.IsInstanceOfType).ToArray();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;

        /// <summary>A new object joins the loaded scene, as in Unity.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T) return (T)component;
            return null;
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public Component GetComponent(string type) { return gameObject.GetComponent(type); }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        private Vector3 local;
        private Transform parentTransform;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>The world position; a child keeps its offset from its parent, so it moves with it.</summary>
        public Vector3 position
        {
            // A parent's rotation and scale play no part here, while Unity applies them to the
            // child's offset.
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform = value;
                position = world;
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop here, while Unity clears it when a non-looping clip
        /// ends.
        /// </summary>
        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public void SetFloat(string name, float value) { values[name] = value; }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                // Any object with a Camera is taken here; Unity's Camera.main takes an enabled
                // camera tagged MainCamera.
                foreach (GameObject o in Engine.objects)
                    if (o.GetComponent<Camera>() != null) return o.GetComponent<Camera>();
                return null;
            }
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int frame;
        internal bool done;
    }
}
