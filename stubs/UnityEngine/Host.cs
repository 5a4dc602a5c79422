// Stand-in for the engine's player loop. The host program (example/) registers a level builder under
// each scene name and the prefabs that Resources.Load returns, then runs frames; this class calls the
// scripts' messages (Awake, OnEnable, Start, FixedUpdate, Update, coroutines, camera messages, OnGUI)
// by name in the engine's order, destroys objects and loads levels at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// FixedStep is a constant here, while the engine's fixed timestep can be changed through
        /// Time.fixedDeltaTime.
        /// </summary>
        public const float FixedStep = 0.02f;
        // Seconds of game time per frame at time scale 1.
        public static float FrameTime = 0.02f;
        // Where levels loaded, URLs opened, Quit and Debug.Log lines are reported.
        public static Action<string> Output = Console.WriteLine;
        public static readonly List<string> Errors = new List<string>();
        // Set once Application.Quit has been called: the game has ended and frames no longer run.
        public static bool Quitted { get; internal set; }
        // Frames run since the current level was loaded: until the first, it has drawn nothing.
        public static int SceneFrames { get; private set; }

        static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object target, float time)> destroyQueue = new List<(Object, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static string pendingLevel;
        static float fixedAccumulator;

        public static void RegisterLevel(string name, Action builder) => levels[name] = builder;
        public static void RegisterResource(string path, Object asset) => resources[path] = asset;
        internal static Object LoadResource(string path) => resources.TryGetValue(path, out var o) ? o : null;

        // A template that lives outside the scene: Find, tags and the frame loop never see it.
        public static GameObject Prefab(string name) => new GameObject(name, true);

        internal static void MakePrefab(GameObject go)
        {
            go.isPrefab = true;
            objects.Remove(go);
            Physics.Forget(go);
            foreach (var c in go.transform.children.ToList()) MakePrefab(c.gameObject);
        }

        internal static void Register(GameObject go) => objects.Add(go);
        public static IEnumerable<GameObject> SceneObjects() => objects.Where(o => !o.destroyed).ToList();

        // Forgets every object, level, prefab, input and clock, as a fresh start of the program.
        public static void Reset()
        {
            foreach (var go in objects.ToList()) go.destroyed = true;
            objects.Clear(); destroyQueue.Clear(); routines.Clear(); levels.Clear(); resources.Clear(); Errors.Clear();
            Physics.Clear();
            pendingLevel = null; fixedAccumulator = 0; Quitted = false;
            Time.Reset(); Input.Reset(); GUI.Reset(); AudioListener.volume = 1; Application.loadedLevelName = "";
            Screen.width = 1280; Screen.height = 720;
        }

        internal static void Report(string line) => Output?.Invoke(line);

        internal static void RequestLevel(string name)
        {
            if (!levels.ContainsKey(name))
            {
                Report($"Level '{name}' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            pendingLevel = name;
        }

        // Loads a level now: every object not kept by DontDestroyOnLoad goes, the builder builds
        // the level, then Awake runs on the new objects in creation order.
        public static void LoadLevel(string name)
        {
            if (!levels.TryGetValue(name, out var builder)) { RequestLevel(name); return; }
            Report("[load] " + name);
            SceneFrames = 0;
            GUI.Loaded();
            foreach (var go in objects.ToList())
                if (!go.destroyed && go.transform.parent == null && !go.keptOnLoad) DestroyNow(go);
            destroyQueue.RemoveAll(d => Object.IsNull(d.target));
            Application.loadedLevelName = name;
            building = true;
            try { builder(); }
            finally { building = false; }
            foreach (var go in objects.ToList())
                if (!go.destroyed && !go.isPrefab && go.activeInHierarchy) AwakeObject(go);
            FlushDestroys();
        }

        static void AwakeObject(GameObject go)
        {
            foreach (var c in go.components.ToList())
                if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed && go.activeInHierarchy) Awake(mb);
                else if (c is AudioSource a) a.Woken();
        }

        static void Awake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable");
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.GetComponent(req.type) == null) AddComponent(go, req.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = go;
            go.components.Add(c);
            if (!go.isPrefab) Physics.Track(c);
            if (c is MonoBehaviour mb && !go.isPrefab && !building && go.activeInHierarchy) Awake(mb);
            return c;
        }

        internal static void Activated(GameObject go)
        {
            if (go.isPrefab || building) return;
            foreach (var c in go.components.ToList())
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    if (!mb.awoken) Awake(mb);
                    else if (mb.enabled) Call(mb, "OnEnable");
                }
                else if (c is AudioSource a) a.Woken();
            foreach (var ch in go.transform.children.ToList())
                if (ch.gameObject.activeSelf) Activated(ch.gameObject);
        }

        internal static void Deactivated(GameObject go)
        {
            if (go.isPrefab || building) return;
            foreach (var c in go.components.ToList())
                if (c is MonoBehaviour mb && mb.awoken && mb.enabled) Call(mb, "OnDisable");
            foreach (var ch in go.transform.children.ToList())
                if (ch.gameObject.activeSelf) Deactivated(ch.gameObject);
        }

        // ---- messages ----

        static MethodInfo Method(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name), out var m)) return m != null && m.GetParameters().Length == args ? m : null;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                if (m != null) break;
            }
            methods[(type, name)] = m;
            return m != null && m.GetParameters().Length == args ? m : null;
        }

        internal static void Call(MonoBehaviour mb, string name, object arg = null, bool withArg = false)
        {
            var m = Method(mb.GetType(), name, withArg ? 1 : 0);
            if (m == null) return;
            try
            {
                var result = m.Invoke(mb, withArg ? new[] { arg } : null);
                if (result is IEnumerator e) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException ex) { LogException(ex.InnerException); }
        }

        internal static void LogException(Exception ex)
        {
            string line = $"{ex.GetType().Name}: {ex.Message}\n{ex.StackTrace}";
            Errors.Add(line);
            Report(line);
        }

        internal static void SendMessage(GameObject go, string name, object value)
        {
            bool any = false;
            foreach (var c in go.components.ToList())
                if (c is MonoBehaviour mb && !mb.destroyed && Method(mb.GetType(), name, 1) != null)
                {
                    any = true;
                    Call(mb, name, value, true);
                }
            if (!any) Report($"SendMessage {name} has no receiver!");
        }

        internal static void Send(GameObject go, string name, object arg)
        {
            foreach (var c in go.components.ToList())
                if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.awoken) Call(mb, name, arg, true);
        }

        static List<MonoBehaviour> Behaviours(bool startedOnly)
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in objects.ToList())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (var c in go.components)
                    if (c is MonoBehaviour mb && mb.enabled && mb.awoken && (!startedOnly || mb.started)) list.Add(mb);
            }
            return list;
        }

        static void Each(string name)
        {
            foreach (var mb in Behaviours(true))
                if (!mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, name);
        }

        // ---- the frame ----

        public static void Frame()
        {
            if (Quitted) return;
            Time.frameCount++;
            SceneFrames++;
            // Game time moves on by FrameTime times timeScale each frame, however long the frame
            // really took, whereas the engine measures deltaTime from real frame length; with both
            // at their defaults, each frame is exactly 0.02 s and runs one FixedUpdate.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;

            for (int pass = 0; pass < 10; pass++)
            {
                var fresh = Behaviours(false).Where(mb => !mb.started).ToList();
                if (fresh.Count == 0) break;
                foreach (var mb in fresh)
                    if (!mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                    {
                        mb.started = true;
                        Call(mb, "Start");
                    }
            }

            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= FixedStep - 1e-5f)
            {
                fixedAccumulator -= FixedStep;
                Time.inFixedStep = true;
                try
                {
                    Each("FixedUpdate");
                    Physics.Step(FixedStep);
                }
                finally { Time.inFixedStep = false; }
            }

            Each("Update");
            ResumeRoutines();

            foreach (var cam in Camera.allCameras)
                foreach (var msg in new[] { "OnPreCull", "OnPreRender", "OnPostRender" })
                    foreach (var c in cam.gameObject.components.ToList())
                        if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.started) Call(mb, msg);

            GUI.BeginFrame();
            Each("OnGUI");
            Input.EndFrame();

            FlushDestroys();
            if (pendingLevel != null)
            {
                var name = pendingLevel;
                pendingLevel = null;
                LoadLevel(name);
            }
        }

        // Runs frames for the given seconds of game time at time scale 1.
        public static void Run(float seconds)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < n; i++) Frame();
        }

        // ---- destroying and instantiating ----

        internal static void Destroy(Object o, float t)
        {
            if (Object.IsNull(o)) return;
            destroyQueue.Add((o, Time.time + t));
        }

        static void FlushDestroys()
        {
            var due = destroyQueue.Where(d => d.time <= Time.time + 1e-5f).ToList();
            foreach (var d in due)
            {
                destroyQueue.Remove(d);
                DestroyNow(d.target);
            }
        }

        static void DestroyNow(Object o)
        {
            if (Object.IsNull(o)) return;
            if (o is GameObject go)
            {
                foreach (var ch in go.transform.children.ToList()) DestroyNow(ch.gameObject);
                go.transform.parent?.children.Remove(go.transform);
                foreach (var c in go.components) c.destroyed = true;
                go.destroyed = true;
                objects.Remove(go);
                Physics.Forget(go);
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            var source = original as GameObject ?? (original as Component)?.gameObject;
            if (Object.IsNull(source)) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            var created = new List<GameObject>();
            var copy = CloneTree(source.transform, map, created);
            foreach (var go in created)
                foreach (var c in go.components.ToList())
                    if (!(c is Transform)) Remap(c, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (var go in created)
            {
                objects.Add(go);
                foreach (var c in go.components) Physics.Track(c);
            }
            if (!building)
                foreach (var go in created)
                    if (!go.destroyed && go.activeInHierarchy) AwakeObject(go);
            return original is Component oc ? (Object)copy.GetComponent(oc.GetType()) : copy;
        }

        static GameObject CloneTree(Transform src, Dictionary<Object, Object> map, List<GameObject> created)
        {
            var go = new GameObject(src.gameObject.name, true) { tag = src.gameObject.tag };
            go.isPrefab = false;
            go.selfActive = src.gameObject.selfActive;
            created.Add(go);
            map[src.gameObject] = go;
            map[src] = go.transform;
            go.transform.localPosition = src.localPosition;
            go.transform.localRotation = src.localRotation;
            go.transform.localScale = src.localScale;
            foreach (var c in src.gameObject.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component copy;
                if (c is MonoBehaviour mb)
                {
                    var fresh = (MonoBehaviour)Activator.CreateInstance(c.GetType());
                    foreach (var f in Fields(c.GetType()))
                        if (f.IsPublic && !f.IsNotSerialized) f.SetValue(fresh, f.GetValue(c));
                    fresh.enabled = mb.enabled;
                    copy = fresh;
                }
                else
                {
                    copy = (Component)c.ShallowCopy();
                    copy.Cloned();
                }
                copy.gameObject = go;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var ch in src.children)
            {
                if (ch.destroyed) continue;
                var child = CloneTree(ch, map, created);
                child.transform.ParentRaw(go.transform);
            }
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();

        // The instance fields that a component's type and its bases below Component declare, found
        // once a type: Instantiate copies the public ones and points the references among them.
        static FieldInfo[] Fields(Type type)
        {
            if (fields.TryGetValue(type, out var fs)) return fs;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(Component); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            return fields[type] = list.ToArray();
        }

        // References that point inside the copied hierarchy are pointed at the copy's counterparts.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            foreach (var f in Fields(c.GetType()))
            {
                var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if (!typeof(Object).IsAssignableFrom(type)) continue;
                var v = f.GetValue(c);
                if (v is Object o && map.TryGetValue(o, out var m)) f.SetValue(c, m);
                else if (v is Array a)
                {
                    var copy = (Array)a.Clone();
                    for (int i = 0; i < copy.Length; i++)
                        if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copy.SetValue(me, i);
                    f.SetValue(c, copy);
                }
            }
        }

        // ---- coroutines ----

        sealed class Routine : Coroutine
        {
            public MonoBehaviour owner;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public int readyFrame;
            public float readyTime;
            public WWW request;
            public bool done;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e)
        {
            var r = new Routine { owner = owner };
            r.stack.Push(e);
            Step(r);
            if (!r.done) routines.Add(r);
            return r;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var r in routines) if (r.owner == owner) r.done = true;
        }

        static void Step(Routine r)
        {
            r.request = null;
            while (r.stack.Count > 0)
            {
                var top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { LogException(ex); r.done = true; return; }
                if (!more) { r.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                r.readyFrame = Time.frameCount + 1;
                r.readyTime = y is WaitForSeconds w ? Time.time + w.seconds : float.MinValue;
                r.request = y as WWW;
                return;
            }
            r.done = true;
        }

        static void ResumeRoutines()
        {
            foreach (var r in routines.ToList())
            {
                if (r.done || Object.IsNull(r.owner) || !r.owner.gameObject.activeInHierarchy) { r.done = true; continue; }
                if (Time.frameCount < r.readyFrame || Time.time + 1e-5f < r.readyTime) continue;
                // A request is waited for in the frame after the one that sent it.
                if (r.request != null && !r.request.isDone) r.request.Wait();
                Step(r);
            }
            routines.RemoveAll(r => r.done);
        }
    }
}
