// Stands in for the Unity engine's host, which is not rebuilt here: it makes the scripts run.
// Step plays one frame; Collide and Trigger deliver what the physics would.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<GameObject, float> destroyAt = new Dictionary<GameObject, float>();
        static readonly List<(Component owner, IEnumerator routine, float resumeAt)> coroutines =
            new List<(Component, IEnumerator, float)>();

        /// <summary>What the scripts printed.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>The buttons drawn in the last frame's OnGUI, with their rects on screen.</summary>
        public static readonly List<(string text, Rect rect)> Buttons = new List<(string, Rect)>();

        /// <summary>The objects in the scene, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Empties the scene for a new one.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroyAt.Clear();
            coroutines.Clear();
            Log.Clear();
            Buttons.Clear();
            PlayerPrefs.ints.Clear();
            Time.time = 0;
            Screen.width = 480;
            Screen.height = 800;
        }

        /// <summary>One frame: Awake then Start on new scripts, Update, the coroutines that are due,
        /// OnGUI, then the Destroys that are due.</summary>
        public static void Step(float seconds)
        {
            Time.time += seconds;
            List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake", null);
            }
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            scripts.ForEach(s => Call(s, "Update", null));
            foreach (var due in coroutines.Where(c => c.resumeAt <= Time.time).ToList())
            {
                coroutines.Remove(due);
                Resume(due.owner, due.routine);
            }
            Buttons.Clear();
            foreach (MonoBehaviour script in scripts)
            {
                GUI.scale = new Vector2(1, 1);
                GUI.pivot = Vector2.zero;
                Call(script, "OnGUI", null);
            }
            // An object goes with its parent; the gone get no more calls.
            objects.RemoveAll(o => Gone(o.transform));
            coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
        }

        static bool Gone(Transform t)
        {
            return t != null && (destroyAt.TryGetValue(t.gameObject, out float at) && at <= Time.time || Gone(t.parent));
        }

        /// <summary>A collision of other with target: OnCollisionEnter on target's scripts.</summary>
        public static void Collide(GameObject target, GameObject other)
        {
            Send(target, "OnCollisionEnter", new Collision { gameObject = other });
        }

        /// <summary>OnTriggerEnter, OnTriggerStay or OnTriggerExit on target's scripts, with other's Collider.</summary>
        public static void Trigger(GameObject target, string message, GameObject other)
        {
            Send(target, message, other.GetComponent<Collider>());
        }

        internal static void Send(GameObject target, string method, object value)
        {
            foreach (Component component in target.components.ToList())
            {
                Call(component, method, value);
            }
        }

        /// <summary>Calls the method by name, private or not, as the engine does; one that returns
        /// IEnumerator is started as a coroutine.</summary>
        static void Call(Component target, string method, object value)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
            {
                return;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            if (m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
            {
                Resume(target, routine);
            }
        }

        /// <summary>Runs a coroutine to its next yield; a WaitForSeconds holds it that long, anything
        /// else until the next frame.</summary>
        static void Resume(Component owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
                coroutines.Add((owner, routine, Time.time + wait));
            }
        }
    }
}
