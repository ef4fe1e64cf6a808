// Stand-in for the Unity engine: the frame loop and object life (messages, activation, destroy) that the player and tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>
        /// Every frame advances time by exactly this step here, while Unity measures the real
        /// duration of each frame.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        public const float FixedStep = 0.02f;

        static readonly List<GameObject> _objects = new List<GameObject>();
        static readonly List<Component> _components = new List<Component>();
        static readonly List<KeyValuePair<Object, double>> _pendingDestroy = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> _methods = new Dictionary<(Type, string, int), MethodInfo>();
        static bool _loading;
        internal static bool _inFrame;

        public static event Action ResetEvent;
        public static event Action<float, float> TweenUpdate;

        public static bool loading
        {
            get { return _loading; }
            set
            {
                if (_loading == value) return;
                _loading = value;
                if (!value)
                    foreach (var c in _components.ToArray()) Refresh(c);
            }
        }

        public static void Advance(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / (double)FrameTime - 1e-4);
            for (int i = 0; i < frames; i++) Frame();
        }

        public static void Frame()
        {
            _inFrame = true;
            try
            {
                Time.BeginFrame(FrameTime);
                WWW.CompletePending();
                StartPending();
                while (Time._fixedTime + FixedStep <= Time._time + 1e-7)
                {
                    Time._fixedTime += FixedStep;
                    Time._inFixedStep = true;
                    ForEachRunning("FixedUpdate");
                    Physics.Step(FixedStep);
                    Coroutines.Resume(Coroutines.Wait.Fixed);
                    Time._inFixedStep = false;
                }
                StartPending();
                ForEachRunning("Update");
                Invokes.Run();
                Coroutines.Resume(Coroutines.Wait.Frame);
                try { TweenUpdate?.Invoke(Time.deltaTime, Time.unscaledDeltaTime); }
                catch (Exception e) { LogException(e); }
                ForEachRunning("LateUpdate");
                Renderer.CheckVisibility();
                ProcessDestroys();
                Compact();
            }
            finally
            {
                _inFrame = false;
                Time._inFixedStep = false;
            }
            SceneManagement.SceneManager.LoadPending();
        }

        public static void Reset()
        {
            // Objects leave as if destroyed, so OnDisable/OnDestroy drop their static event handlers.
            foreach (var go in _objects.ToArray()) if (!go._destroyed && go.transform._parent == null) DestroyNow(go);
            foreach (var go in _objects) go._destroyed = true;
            foreach (var c in _components) c._destroyed = true;
            _objects.Clear();
            _components.Clear();
            _pendingDestroy.Clear();
            Coroutines.Clear();
            Invokes.Clear();
            Physics.Clear();
            WWW.ClearPending();
            _loading = false;
            Time.Reset();
            Resources.Reset();
            PlayerPrefs.Reset();
            SceneManagement.SceneManager.Reset();
            Random.InitState(0);
            ResetEvent?.Invoke();
        }

        internal static void Register(GameObject go) { _objects.Add(go); }
        internal static void Register(Component c) { _components.Add(c); }
        internal static IEnumerable<GameObject> Objects()
        {
            foreach (var go in _objects.ToArray())
                if (!go._destroyed) yield return go;
        }
        internal static IEnumerable<T> All<T>() where T : Component
        {
            foreach (var c in _components.ToArray())
                if (!c._destroyed && c is T t) yield return t;
        }

        // Brings a component's messages in line with its state: Awake once when first active, OnEnable/OnDisable on changes.
        internal static void Refresh(Component c)
        {
            if (c._destroyed || c._gameObject == null) return;
            if (!c._awoken)
            {
                if (_loading || !c._gameObject.activeInHierarchy) return;
                c._awoken = true;
                Send(c, "Awake", null);
            }
            bool active = !c._destroyed && c._gameObject.activeInHierarchy;
            bool want = active && c.EnabledForMessages;
            if (want && !c._enabledCalled) { c._enabledCalled = true; Send(c, "OnEnable", null); }
            else if (!want && c._enabledCalled) { c._enabledCalled = false; Send(c, "OnDisable", null); }
            if (!active && c is MonoBehaviour mb) Coroutines.Stop(mb, co => true);
        }

        internal static void RefreshHierarchy(GameObject go)
        {
            foreach (var c in go._components.ToArray()) Refresh(c);
            foreach (var child in go.transform._children.ToArray()) RefreshHierarchy(child.gameObject);
        }

        static void StartPending()
        {
            foreach (var c in _components.ToArray())
            {
                if (c._started || !c._enabledCalled || c._destroyed || !(c is MonoBehaviour mb)) continue;
                c._started = true;
                if (Send(c, "Start", null) is IEnumerator routine && !c._destroyed) mb.StartCoroutine(routine);
            }
        }

        static void ForEachRunning(string message)
        {
            foreach (var c in _components.ToArray())
                if (c._started && c._enabledCalled && !c._destroyed) Send(c, message, null);
        }

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (_methods.TryGetValue(key, out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == argCount && !m.IsAbstract) { found = m; break; }
            _methods[key] = found;
            return found;
        }

        // Calls a message method by name (any access level, on the class or its bases); exceptions are logged like Unity does.
        internal static object Send(Component c, string name, object arg)
        {
            var method = arg != null ? FindMethod(c.GetType(), name, 1) : null;
            if (method != null && !method.GetParameters()[0].ParameterType.IsInstanceOfType(arg)) method = null;
            object[] args = null;
            if (method != null) args = new[] { arg };
            else method = FindMethod(c.GetType(), name, 0);
            if (method == null) return null;
            try { return method.Invoke(c, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); return null; }
        }

        internal static void SendToObject(GameObject go, string name, object arg)
        {
            foreach (var c in go._components.ToArray())
                if (!c._destroyed && c is MonoBehaviour) Send(c, name, arg);
        }

        internal static void LogException(Exception e)
        {
            Console.Out.WriteLine(e.GetType().Name + ": " + e.Message);
            Console.Error.WriteLine(e);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            _pendingDestroy.Add(new KeyValuePair<Object, double>(obj, delay > 0f ? Time._time + delay : double.NegativeInfinity));
        }

        static void ProcessDestroys()
        {
            foreach (var entry in _pendingDestroy.ToArray())
            {
                if (entry.Value > Time._time + 1e-9) continue;
                _pendingDestroy.Remove(entry);
                if (Object.Alive(entry.Key)) DestroyNow(entry.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                var all = go.GetComponentsInChildren<Transform>(true);
                foreach (var t in all)
                    foreach (var c in t.gameObject._components.ToArray()) Disable(c);
                foreach (var t in all)
                    foreach (var c in t.gameObject._components.ToArray())
                        if (c._awoken && !c._destroyed) Send(c, "OnDestroy", null);
                go.transform.DetachFromParent();
                foreach (var t in all)
                {
                    t.gameObject._destroyed = true;
                    foreach (var c in t.gameObject._components) MarkDestroyed(c);
                }
            }
            else if (obj is Component c)
            {
                if (c is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
                Disable(c);
                if (c._awoken) Send(c, "OnDestroy", null);
                MarkDestroyed(c);
                c._gameObject._components.Remove(c);
            }
            else obj._destroyed = true;
        }

        static void Disable(Component c)
        {
            if (c._destroyed) return;
            if (c._enabledCalled) { c._enabledCalled = false; Send(c, "OnDisable", null); }
        }

        static void MarkDestroyed(Component c)
        {
            c._destroyed = true;
            if (c is MonoBehaviour mb) { Coroutines.Stop(mb, co => true); Invokes.Cancel(mb); }
        }

        static void Compact()
        {
            _objects.RemoveAll(o => o._destroyed);
            _components.RemoveAll(c => c._destroyed);
        }
    }
}
