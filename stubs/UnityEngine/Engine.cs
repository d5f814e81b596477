// Part of the engine stand-in: the one frame loop that the host drives. It keeps the live objects,
// runs their messages and coroutines each frame, loads scenes through the builders the host
// registers, and keeps the screen log (GUI draw calls) and the log (Debug and audio lines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static partial class Engine
    {
        private static readonly List<GameObject> Objects = new List<GameObject>();
        private static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        private static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        private static readonly List<(Object Target, float Time)> PendingDestroy = new List<(Object, float)>();
        private static readonly List<string> LogLines = new List<string>();
        private static string pendingScene;
        private static AsyncOperation pendingOperation;

        /// <summary>Seconds that one frame advances the game's clock.</summary>
        public static float FrameTime { get; set; } = 1f / 30f;

        /// <summary>The GUI draw calls of the last frame, in the order they were made.</summary>
        public static List<GuiEntry> Screen { get; private set; } = new List<GuiEntry>();

        public static bool QuitRequested { get; internal set; }

        public static string LoadedScene { get; private set; } = string.Empty;

        public static void RegisterScene(string name, Action builder)
        {
            Scenes[name] = builder;
        }

        /// <summary>Loads a scene now: what is not kept on load is destroyed, then the scene's builder runs.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject go in Objects.Where(g => g.transform.parent == null && !g.KeptOnLoad && !g.IsPrefab).ToList())
            {
                DestroyNow(go);
            }

            LoadedScene = name;
            if (Scenes.TryGetValue(name, out Action builder))
            {
                builder();
            }
            else
            {
                Debug.LogWarning("Scene '" + name + "' has no builder");
            }
        }

        internal static AsyncOperation RequestScene(string name)
        {
            pendingScene = name;
            pendingOperation = new AsyncOperation();
            return pendingOperation;
        }

        /// <summary>Runs one frame: clock, input, Start, FixedUpdate, Update, invokes, coroutines, LateUpdate, OnGUI, destroys, scene load.</summary>
        public static void Frame()
        {
            Time.Advance(FrameTime);
            Input.BeginFrame();

            foreach (Behaviour b in Behaviours().Where(b => !b.Started).ToList())
            {
                if (Runs(b) && !b.Started)
                {
                    b.Started = true;
                    Messages.Send(b, "Start");
                }
            }

            // FixedUpdate runs exactly once per frame, whatever FrameTime is, whereas Unity runs
            // it zero or more times per frame to keep its fixed timestep.
            SendAll("FixedUpdate");
            SendAll("Update");
            RunCoroutines(false);
            SendAll("LateUpdate");

            Screen = new List<GuiEntry>();
            GUI.BeginFrame();
            SendAll("OnGUI");
            RunCoroutines(true);

            // Pending destroys run only after OnGUI and the end-of-frame coroutines, so an object
            // destroyed in Update still draws its GUI this frame. Unity destroys it before
            // rendering and OnGUI.
            foreach (var d in PendingDestroy.Where(d => d.Time <= Time.time).ToList())
            {
                PendingDestroy.Remove(d);
                DestroyNow(d.Target);
            }

            if (pendingScene != null)
            {
                string scene = pendingScene;
                AsyncOperation operation = pendingOperation;
                pendingScene = null;
                LoadScene(scene);
                operation.Complete();
            }
        }

        /// <summary>A click at screen point (x, y), y from the top as GUI rects are, in the next frame.</summary>
        public static void Click(float x, float y)
        {
            Input.Click(x, y);
        }

        /// <summary>A press at (x1, y1), a move to (x2, y2) and a release, over the next three frames.</summary>
        public static void Drag(float x1, float y1, float x2, float y2)
        {
            Input.Drag(x1, y1, x2, y2);
        }

        /// <summary>A key held in the next frame; false when the name is no key.</summary>
        public static bool PressKey(string name)
        {
            if (!Enum.TryParse(name, true, out KeyCode key))
            {
                return false;
            }

            Input.Key(key);
            return true;
        }

        /// <summary>Text typed into the focused text field.</summary>
        public static void Type(string text)
        {
            GUI.Type(text);
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count && !QuitRequested; i++)
            {
                Frame();
            }
        }

        /// <summary>The Debug and audio lines written since the last call.</summary>
        public static List<string> TakeLog()
        {
            lock (LogLines)
            {
                var lines = LogLines.ToList();
                LogLines.Clear();
                return lines;
            }
        }

        /// <summary>Destroys every object and forgets scenes, time, input and loaded preferences: a new start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in Objects.ToList())
            {
                DestroyNow(go);
            }

            Objects.Clear();
            Scenes.Clear();
            Coroutines.Clear();
            PendingDestroy.Clear();

            TakeLog();
            pendingScene = null;
            QuitRequested = false;
            LoadedScene = string.Empty;
            Screen = new List<GuiEntry>();
            Time.Reset();
            Input.Reset();
            GUI.Reset();
            PlayerPrefs.Reload();
            PhotonNetwork.Reset();
        }

        internal static void Log(string line)
        {
            lock (LogLines)
            {
                LogLines.Add(line);
            }
        }

        internal static void Register(GameObject go)
        {
            Objects.Add(go);
        }

        internal static IEnumerable<GameObject> LiveObjects()
        {
            return Objects.Where(g => !g.IsDestroyed && !g.IsPrefab).ToList();
        }

        private static IEnumerable<Behaviour> Behaviours()
        {
            return LiveObjects().SelectMany(g => g.Components.OfType<Behaviour>()).ToList();
        }

        private static bool Runs(Behaviour b)
        {
            return !b.IsDestroyed && b.enabled && b.gameObject != null && b.gameObject.activeInHierarchy;
        }

        internal static void SendAll(string message, object value = null)
        {
            foreach (Behaviour b in Behaviours())
            {
                if (Runs(b) && (b.Started || message.StartsWith("OnApplication")) && Messages.Has(b, message))
                {
                    Messages.Send(b, message, value);
                }
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj is object)
            {
                PendingDestroy.Add((obj, Time.time + delay));
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.IsDestroyed)
            {
                return;
            }

            if (obj is GameObject go)
            {
                foreach (GameObject g in go.Hierarchy().Reverse().ToList())
                {
                    foreach (Component c in g.Components.ToList())
                    {
                        DestroyComponent(c);
                    }

                    g.IsDestroyed = true;
                    Objects.Remove(g);
                }

                go.transform.parent?.Children.Remove(go.transform);
            }
            else if (obj is Transform t)
            {
                // Destroying a Transform destroys its whole object here, whereas Unity refuses to
                // destroy a Transform and logs an error.
                DestroyNow(t.gameObject);
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.gameObject.Components.Remove(c);
            }
            else
            {
                obj.IsDestroyed = true;
            }
        }

        private static void DestroyComponent(Component c)
        {
            if (c.IsDestroyed)
            {
                return;
            }

            if (c is Behaviour b)
            {
                if (b.EnabledCalled)
                {
                    b.EnabledCalled = false;
                    Messages.Send(b, "OnDisable");
                }

                if (b.Awoken)
                {
                    Messages.Send(b, "OnDestroy");
                }

                Coroutines.RemoveAll(r => r.Owner == b);
            }

            c.IsDestroyed = true;
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // An Object that is neither a GameObject nor a Component comes back as the original
            // itself, whereas Unity's Instantiate returns a new copy of it.
            if (source == null)
            {
                return original;
            }

            GameObject copy = CloneTree(source, null);
            copy.name = source.name + "(Clone)";
            if (position.HasValue)
            {
                copy.transform.position = position.Value;
                copy.transform.rotation = rotation.Value;
            }

            foreach (GameObject g in copy.Hierarchy().ToList())
            {
                g.ActivationChanged();
            }

            return original is Component ? copy.GetComponent(original.GetType()) : copy;
        }

        private static GameObject CloneTree(GameObject source, Transform parent)
        {
            var copy = new GameObject(source.name) { layer = source.layer, tag = source.tag };
            copy.SetActiveQuietly(source.activeSelf);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.parent = parent;
            foreach (Component c in source.Components.Where(c => !(c is Transform) && !c.IsDestroyed))
            {
                var clone = (Component)c.CloneMembers();
                clone.Attach(copy);
                if (clone is Behaviour b)
                {
                    b.Awoken = b.Started = b.EnabledCalled = false;
                }

                copy.Components.Add(clone);
            }

            foreach (Transform child in source.transform.Children.ToList())
            {
                CloneTree(child.gameObject, copy.transform);
            }

            return copy;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine(owner, routine);
            if (coroutine.Step())
            {
                Coroutines.Add(coroutine);
            }

            return coroutine;
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in Coroutines.ToList())
            {
                if (c.Owner.IsDestroyed || !c.Owner.gameObject.activeInHierarchy)
                {
                    Coroutines.Remove(c);
                    continue;
                }

                if (c.WaitsForEndOfFrame == endOfFrame && c.Ready() && !c.Step())
                {
                    Coroutines.Remove(c);
                }
            }
        }
    }
}
