// Stand-in for the engine's GameObject: a named holder of components, with children through its
// Transform and an active flag. Objects made with `new` live in the running scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        private bool activeSelfFlag = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            IsPrefab = !inScene;
            transform = new Transform();
            transform.Attach(this);
            Components.Add(transform);
            Engine.Register(this);
        }

        /// <summary>An asset (prefab) that is not part of the scene until it is instantiated.</summary>
        internal bool IsPrefab { get; set; }

        internal bool KeptOnLoad { get; set; }

        public Transform transform { get; }

        /// <summary>
        /// Any int is kept here, while Unity accepts only layers 0 to 31 and reports an error for
        /// others.
        /// </summary>
        public int layer { get; set; }

        public string tag { get; set; } = "Untagged";

        public bool activeSelf
        {
            get { return activeSelfFlag; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelfFlag && !IsPrefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value)
            {
                return;
            }

            var before = Hierarchy().Select(g => g.activeInHierarchy).ToList();
            activeSelfFlag = value;
            var all = Hierarchy().ToList();
            for (int i = 0; i < all.Count; i++)
            {
                if (before[i] != all[i].activeInHierarchy)
                {
                    all[i].ActivationChanged();
                }
            }
        }

        internal void SetActiveQuietly(bool value)
        {
            activeSelfFlag = value;
        }

        internal void ActivationChanged()
        {
            foreach (var b in Components.OfType<Behaviour>().ToList())
            {
                b.ActivationChanged();
            }
        }

        internal IEnumerable<GameObject> Hierarchy()
        {
            yield return this;
            foreach (Transform child in transform.Children.ToList())
            {
                foreach (GameObject g in child.gameObject.Hierarchy())
                {
                    yield return g;
                }
            }
        }

        internal IEnumerable<Object> ObjectsOf(Type type)
        {
            if (IsPrefab || IsDestroyed)
            {
                yield break;
            }

            if (type.IsInstanceOfType(this))
            {
                yield return this;
            }

            foreach (Component c in Components.Where(c => type.IsInstanceOfType(c) && !c.IsDestroyed))
            {
                yield return c;
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.Attach(this);
            Components.Add(component);
            if (component is Behaviour behaviour)
            {
                behaviour.ActivationChanged();
            }

            return component;
        }

        public Component GetComponent(Type type)
        {
            return Components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.IsDestroyed);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>()
        {
            return Components.Where(c => c is T && !c.IsDestroyed).Cast<T>().ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Hierarchy().Where(g => includeInactive || g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<T>()).ToArray();
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var b in Components.OfType<MonoBehaviour>().ToList())
            {
                Messages.Send(b, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split('/');
                GameObject root = Engine.LiveObjects().FirstOrDefault(g => g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy);
                Transform found = root == null ? null : root.transform.Find(string.Join("/", parts.Skip(1)));
                return parts.Length == 1 ? root : found?.gameObject;
            }

            return Engine.LiveObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

    }
}
