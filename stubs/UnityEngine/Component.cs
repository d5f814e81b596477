// Stand-in for the engine's Component, Behaviour and MonoBehaviour: parts of a GameObject whose
// messages (Awake, OnEnable, Start, Update, OnGUI, ...) the frame loop (Engine) calls by reflection.
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    public partial class Component : Object
    {
        private GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner?.transform; }
        }

        public override string name
        {
            get { return owner?.name; }
            set { owner.name = value; }
        }

        public string tag
        {
            get { return owner.tag; }
            set { owner.tag = value; }
        }

        internal virtual void Attach(GameObject gameObject)
        {
            owner = gameObject;
        }

        public Component GetComponent(Type type)
        {
            return owner.GetComponent(type);
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return owner.GetComponentsInChildren<T>();
        }

        public void SendMessage(string methodName)
        {
            owner.SendMessage(methodName, null);
        }
    }

    public partial class Behaviour : Component
    {
        private bool enabledFlag = true;

        internal bool Awoken { get; set; }

        internal bool Started { get; set; }

        internal bool EnabledCalled { get; set; }

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag != value)
                {
                    enabledFlag = value;
                    ActivationChanged();
                }
            }
        }

        internal void ActivationChanged()
        {
            if (IsDestroyed || gameObject == null)
            {
                return;
            }

            if (gameObject.activeInHierarchy)
            {
                if (!Awoken)
                {
                    Awoken = true;
                    Messages.Send(this, "Awake");
                }

                if (enabledFlag && !EnabledCalled && !IsDestroyed)
                {
                    EnabledCalled = true;
                    Messages.Send(this, "OnEnable");
                }
            }

            if ((!gameObject.activeInHierarchy || !enabledFlag) && EnabledCalled)
            {
                EnabledCalled = false;
                Messages.Send(this, "OnDisable");
            }
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// The routine starts even when the object is inactive, whereas Unity logs an error and
        /// starts nothing.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

    }
}
