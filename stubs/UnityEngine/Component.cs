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

        public T[] GetComponents<T>()
        {
            return owner.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return owner.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return owner.GetComponentsInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return owner.GetComponentsInChildren<T>(includeInactive);
        }

        public void SendMessage(string methodName)
        {
            owner.SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            owner.SendMessage(methodName, value);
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
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            return StartCoroutine((IEnumerator)Messages.Send(this, methodName, value));
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.StopCoroutines(this, c => c == routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Engine.StopCoroutines(this, c => c.Routine == routine);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutines(this, c => c.MethodName == methodName);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time);
        }

        public void CancelInvoke()
        {
            Engine.CancelScheduled(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.CancelScheduled(this, methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
