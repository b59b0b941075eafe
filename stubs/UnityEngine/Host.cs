// Stand-in of the Unity engine (not Unity itself): the host's side, which is no Unity API. It runs
// frames, loads scenes through the builders that a host registers, keeps prefab assets out of the
// scene, feeds input and resets the whole world between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Pending
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly float time;
            internal Pending(MonoBehaviour owner, string method, float time) { this.owner = owner; this.method = method; this.time = time; }
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Pending> invokes = new List<Pending>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static List<AsyncOperation> loading = new List<AsyncOperation>();
        internal static string levelToLoad;
        static int frame;

        /// <summary>Errors that the engine would log: exceptions thrown by scripts and refused messages.</summary>
        public static readonly List<string> Errors = new List<string>();

        /// <summary>True once Application.Quit has ended the run.</summary>
        public static bool Quitted { get; internal set; }

        /// <summary>Clears every object, scene builder, timer, input and saved-preference cache.</summary>
        public static void Reset(string persistentDataPath = null)
        {
            foreach (var go in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
            objects = new List<GameObject>();
            invokes.Clear(); coroutines.Clear(); destroys.Clear(); builders.Clear(); Errors.Clear();
            loading.Clear(); levelToLoad = null; frame = 0; Quitted = false;
            Application.loadedLevelName = "";
            Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
            Input.Clear();
            Handheld.vibrations = 0; Handheld.lastMovie = null;
            if (persistentDataPath != null) Application.persistentDataPath = persistentDataPath;
            PlayerPrefs.Unload();
            GUI.labels.Clear();
            Physics.Clear();
        }

        /// <summary>Registers what a scene holds: the builder runs each time the scene is loaded.</summary>
        public static void Scene(string name, Action builder) => builders[name] = builder;

        /// <summary>Marks a GameObject as a prefab asset: never updated, found or hit, kept across loads.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            return go;
        }

        public static void Key(KeyCode key) => Input.pendingKeys.Add(key);
        public static void Touch(Vector2 position, TouchPhase phase = TouchPhase.Began) =>
            Input.pendingTouches.Add(new Touch { position = position, phase = phase });
        public static void Mouse(bool held, Vector3 position) { Input.mouseHeld = held; Input.mousePosition = position; }

        /// <summary>Loads a scene now, as Unity does for the first scene of a run.</summary>
        public static void Load(string scene) => LoadNow(scene);

        /// <summary>Runs one frame of the given real seconds.</summary>
        public static void Frame(float seconds = 1f / 60f)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.BeginFrame();

            var behaviours = Behaviours();
            foreach (var b in behaviours)
            {
                if (b.started || !b.awoken || !b.isActiveAndEnabled || b.destroyed) continue;
                b.started = true;
                if (Call(b, "Start", null, false) is IEnumerator routine) b.StartCoroutine(routine);
            }

            // Physics advances once per frame by the frame's scaled time, and no FixedUpdate is
            // sent. Unity steps physics at a fixed interval, which can run several times or not at
            // all in one frame.
            Physics.Simulate(Time.deltaTime);

            // Of the per-frame messages only Update and OnGUI are sent, and OnGUI only once. Unity
            // also sends FixedUpdate and LateUpdate and calls OnGUI several times a frame.
            foreach (var b in behaviours)
                if (b.started && !b.destroyed && b.isActiveAndEnabled) Call(b, "Update", null, false);

            foreach (var p in invokes.Where(p => p.time <= Time.time).ToList())
            {
                invokes.Remove(p);
                if (!p.owner.destroyed) Call(p.owner, p.method, null, false);
            }

            foreach (var co in coroutines.ToList())
            {
                // A coroutine stops here only when its owner is destroyed, and it keeps running
                // while its object is inactive. Unity also stops coroutines when their GameObject
                // is deactivated.
                if (co.owner.destroyed) { coroutines.Remove(co); continue; }
                if (co.frame != frame && Time.time >= co.waitUntil) Step(co);
            }

            foreach (var b in behaviours)
                if (b.started && !b.destroyed && b.isActiveAndEnabled) Call(b, "OnGUI", null, false);

            foreach (var d in destroys.Where(d => d.Value <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.Key);
            }

            if (loading.Count > 0)
            {
                var op = loading[0];
                if (op.steps < 3) op.steps++;
                else
                {
                    loading.RemoveAt(0);
                    LoadNow(op.scene);
                    op.isDone = true;
                    op.steps = 4;
                }
            }
            if (levelToLoad != null)
            {
                string scene = levelToLoad;
                levelToLoad = null;
                LoadNow(scene);
            }
        }

        internal static List<MonoBehaviour> Behaviours() =>
            objects.Where(g => g.InScene).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        internal static void Step(Coroutine co)
        {
            co.frame = frame;
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Log(e); more = false; }
            if (!more) { coroutines.Remove(co); return; }
            // Any yield other than WaitForSeconds, including an AsyncOperation or a nested
            // IEnumerator, resumes on the next frame. Unity waits until the operation is done or
            // the nested routine ends.
            co.waitUntil = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
        }

        /// <summary>Calls a script's method by name, whatever its access, as Unity's messages do.</summary>
        internal static object Call(MonoBehaviour target, string methodName, object value, bool message)
        {
            MethodInfo method = null;
            for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName);
            if (method == null) return null;
            var parameters = method.GetParameters();
            object[] args = null;
            if (parameters.Length == 1)
            {
                if (!message || !parameters[0].ParameterType.IsInstanceOfType(value))
                {
                    Errors.Add("Calling function " + methodName + " with " + (message && value != null ? 1 : 0) + " parameter but the function requires 1");
                    Console.Error.WriteLine(Errors[Errors.Count - 1]);
                    return null;
                }
                args = new[] { value };
            }
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { Log(e.InnerException); return null; }
        }

        static void Log(Exception e)
        {
            Errors.Add(e.ToString());
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
        }

        internal static void Awaken(Component c)
        {
            if (c is MonoBehaviour b && !b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake", null, false);
            }
        }

        internal static void Activate(GameObject go)
        {
            if (!go.activeInHierarchy || !go.InScene) return;
            foreach (var c in go.components.ToList()) Awaken(c);
            foreach (var child in go.transform.children.ToList()) Activate(child.gameObject);
        }

        internal static GameObject Copy(GameObject source)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            // Every instance field of every copied component, private or not, is re-pointed into
            // the copy. Unity's Instantiate remaps only serialized fields.
            foreach (var c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (v is Object o && map.TryGetValue(o, out var mapped) && f.Name != "gameObjectField") f.SetValue(c, mapped);
                        else if (v is Events.UnityEventBase e) f.SetValue(c, e.Copy(map));
                    }
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, activeSelfField = source.activeSelfField };
            map[source] = go;
            go.transform.parentField = parent;
            parent?.children.Add(go.transform);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            map[source.transform] = go.transform;
            foreach (var c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var clone = (Component)c.ShallowCopy();
                clone.gameObjectField = go;
                if (clone is MonoBehaviour b) { b.awoken = false; b.started = false; }
                (clone as ICloned)?.Cloned();
                go.components.Add(clone);
                map[c] = clone;
            }
            foreach (var child in source.transform.children.ToList()) CopyTree(child.gameObject, go.transform, map);
            return go;
        }

        internal static void ScheduleDestroy(Object obj, float t) => destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                go.transform.parentField?.children.Remove(go.transform);
                go.destroyed = true;
                foreach (var c in go.components) DestroyNow(c);
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy", null, false);
                c.destroyed = true;
                if (!c.gameObject.destroyed) c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void LoadNow(string scene)
        {
            foreach (var go in objects.Where(g => g.transform.parent == null && !g.keep && !g.prefab).ToList()) DestroyNow(go);
            invokes.RemoveAll(p => p.owner.destroyed);
            coroutines.RemoveAll(c => c.owner.destroyed);
            Application.loadedLevelName = scene;
            if (builders.TryGetValue(scene, out var build)) build();
        }

        internal static void Quit()
        {
            foreach (var b in Behaviours()) Call(b, "OnApplicationQuit", null, false);
            PlayerPrefs.Save();
            Quitted = true;
        }
    }

    /// <summary>A stand-in component whose own collections must not be shared with its copies.</summary>
    internal interface ICloned { void Cloned(); }

    public class AsyncOperation : YieldInstruction
    {
        internal string scene;
        internal int steps;
        public bool isDone { get; internal set; }
        /// <summary>
        /// Reads 0 when queued, then 0.25, 0.5 and 0.75 after the next three frames, and 1 after
        /// the fourth frame, which loads the scene. In Unity, progress follows the real load.
        /// </summary>
        public float progress => steps * 0.25f;
    }
}
