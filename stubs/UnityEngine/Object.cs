// Stands in for the Unity engine, which is not rebuilt here: the objects and components the game's
// scripts call, kept small. Host.cs is the engine's part that runs them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies a GameObject's name and tag only; prefabs here are blank placeholders.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        public static void Destroy(Object obj, float t)
        {
            Host.destroyAt[(GameObject)obj] = Time.time + t;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }

        /// <summary>A new object is in the scene at once, as in the engine.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.objects.FindAll(o => o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Animation animation => gameObject.GetComponent<Animation>();
        public AudioSource audio => gameObject.GetComponent<AudioSource>();

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        /// <summary>Calls the method on every component of this object, then of each parent in turn;
        /// a message that nothing receives is dropped.</summary>
        public void SendMessageUpwards(string methodName, object value)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                Host.Send(t.gameObject, methodName, value);
            }
        }
    }

    /// <summary>Positions are world positions; a parent carries no transform of its own.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Goes to Host.Log, the stand-in's console.</summary>
        public static void print(object message)
        {
            Host.Log.Add(message == null ? "Null" : message.ToString());
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>Every clip played, in order, so the host can tell what was heard.</summary>
        public readonly List<AudioClip> Played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            Played.Add(clip);
        }
    }

    public enum WrapMode
    {
        Loop,
        ClampForever,
    }

    public class AnimationState
    {
        public float speed = 1;
        public WrapMode wrapMode;
    }

    /// <summary>Keeps named clips and which one was faded in last; nothing is animated.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public WrapMode wrapMode;
        public string Playing { get; private set; }

        public AnimationState this[string clipName] => states.GetValueOrDefault(clipName);

        public void AddClip(string clipName)
        {
            states[clipName] = new AnimationState();
        }

        /// <summary>A clip the object lacks is not played, as in the engine.</summary>
        public void CrossFade(string clipName, float fadeLength)
        {
            if (states.ContainsKey(clipName))
            {
                Playing = clipName;
            }
        }

        public bool IsPlaying(string clipName)
        {
            return Playing == clipName;
        }
    }

    public class GUISkin : Object
    {
    }
}
