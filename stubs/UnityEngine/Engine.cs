// Host-facing part of the engine stand-in: scenes, frames of 0.02 s, messages, Invoke, coroutines and destroys.
// No rendering, physics or audio output: only the state the game's scripts set and read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.02f;

        class Timed
        {
            public double due;
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public Object doomed;
        }

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Timed> timed = new List<Timed>();
        static readonly List<Object> doomed = new List<Object>();
        static string pendingScene;
        static double now;
        static double fixedTime;
        internal static bool building;

        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly List<string> Logs = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static event Action<string> Logged;
        public static string ActiveScene { get; private set; }

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>Destroys every object not kept, builds the scene, then wakes its active components in creation order.</summary>
        public static void Load(string name)
        {
            foreach (GameObject go in Objects.ToArray())
                if (!go.transform.root.gameObject.keep)
                    DestroyNow(go);
            int first = Objects.Count;
            ActiveScene = name;
            Log("Scene loaded: " + name);
            building = true;
            try
            {
                scenes[name]();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in Objects.Skip(first).ToArray())
                if (go.activeInHierarchy)
                    foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
                        if (!b.awoken)
                            Wake(b);
        }

        /// <summary>Runs frames of 0.02 s until that much unscaled time has passed.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Step); n > 0; n--)
                Frame();
        }

        /// <summary>Destroys every object and sets time back (tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in Objects.ToArray())
                DestroyNow(go);
            timed.Clear();
            doomed.Clear();
            pendingScene = null;
            now = fixedTime = 0;
            Time.timeScale = 1f;
            AudioListener.pause = false;
            Logs.Clear();
            Errors.Clear();
        }

        /// <summary>Sends a message (such as OnTriggerEnter) to every script on the object.</summary>
        public static void SendMessage(GameObject target, string message, object arg = null)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToArray())
                Send(b, message, arg);
        }

        static void Frame()
        {
            foreach (Behaviour b in Running())
                if (!b.started && b.Running)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            double scaled = Step * Time.timeScale;
            Time.deltaTime = Step;
            while (now + scaled - fixedTime >= Step - 1e-6)
            {
                fixedTime += Step;
                Broadcast("FixedUpdate");
            }
            Time.deltaTime = (float)scaled;
            Broadcast("Update");
            now += scaled;
            RunDue();
            foreach (Object o in doomed.ToArray())
                DestroyNow(o);
            doomed.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        /// <summary>Sends a per-frame message to every started script that is still running when its turn comes.</summary>
        static void Broadcast(string message)
        {
            foreach (Behaviour b in Running())
                if (b.started && b.Running)
                    Send(b, message);
        }

        static List<Behaviour> Running()
        {
            return Objects.SelectMany(go => go.components).OfType<Behaviour>().Where(b => b.Running).ToList();
        }

        static void RunDue()
        {
            while (true)
            {
                Timed next = timed.Where(t => t.due <= now + 1e-6).OrderBy(t => t.due).FirstOrDefault();
                if (next == null)
                    return;
                timed.Remove(next);
                // Only a destroyed owner drops its coroutines and Invokes here, while Unity also
                // stops a coroutine when its game object is deactivated.
                if (next.doomed != null)
                    DestroyNow(next.doomed);
                else if (next.owner.destroyed)
                    continue;
                else if (next.routine != null)
                    Resume(next.owner, next.routine);
                else
                    Send(next.owner, next.method);
            }
        }

        internal static void Activate(GameObject go, bool on)
        {
            if (!go.activeSelf)
                return;
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
            {
                if (on)
                    Wake(b);
                else if (b.awoken && b.enabled)
                    Send(b, "OnDisable");
            }
            foreach (Transform child in go.transform.children.ToArray())
                Activate(child.gameObject, on);
        }

        internal static void Wake(Behaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
                Send(b, "OnEnable");
        }

        static MethodInfo Find(Type type, string name)
        {
            if (!messages.TryGetValue((type, name), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                messages[(type, name)] = found;
            }
            return found;
        }

        /// <summary>Calls a message found by name at any access level; an exception is logged and kept in Errors.</summary>
        internal static bool Send(Component target, string message, object arg = null)
        {
            MethodInfo m = Find(target.GetType(), message);
            if (m == null)
                return false;
            try
            {
                m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                LogError(target.GetType().Name + "." + message + ": " + e.InnerException);
            }
            return true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            if (Find(owner.GetType(), method) == null)
            {
                Log("Trying to Invoke method: " + owner.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            timed.Add(new Timed { due = now + delay, owner = owner, method = method });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            timed.RemoveAll(t => t.owner == owner && t.method != null && (method == null || t.method == method));
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Resume(owner, routine);
            return new Coroutine();
        }

        static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                LogError(owner.GetType().Name + " coroutine: " + e);
                return;
            }
            if (more)
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                // Any other yielded value waits half a step of scaled time, so it never resumes
                // while Time.timeScale is 0, whereas Unity resumes a null yield on the next frame
                // at any time scale.
                timed.Add(new Timed { due = now + (wait == null ? Step / 2 : wait.seconds), owner = owner, routine = routine });
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (delay > 0)
                timed.Add(new Timed { due = now + delay, doomed = obj });
            else
                doomed.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed)
                return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                    DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray())
                    DestroyNow(c);
                go.transform.SetParent(null);
                go.destroyed = true;
                Objects.Remove(go);
            }
            else if (obj is Component c)
            {
                // A destroyed script gets OnDisable but no OnDestroy here, though Unity sends
                // OnDestroy to a destroyed script that had awoken.
                if (c is Behaviour b && b.Running)
                    Send(b, "OnDisable");
                c.destroyed = true;
                if (!(c is Transform))
                    c.gameObject.components.Remove(c);
            }
            else
                obj.destroyed = true;
        }

        internal static void LoadScene(string name)
        {
            if (scenes.ContainsKey(name))
                pendingScene = name;
            else
                LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
        }

        internal static void Log(string line)
        {
            Logs.Add(line);
            Logged?.Invoke(line);
        }

        internal static void LogError(string line)
        {
            Errors.Add(line);
            Log("Error: " + line);
        }
    }
}
