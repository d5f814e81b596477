/*
 * Loads a Unity resource by its path on the first read of Value and caches it until Destroy, after
 * which the next read loads it again; one lock guards each step.
 */
using UnityEngine;

namespace Irrelevant.Assets.Scripts.Utils
{
    public class LazyObject<T> where T : Object
    {
        private readonly string path;
        private bool isLoaded;
        private T value;
        private readonly object loadSynkObject = new object();

        public LazyObject(string path)
        {
            this.path = path;
        }

        public T Value
        {
            get
            {
                lock (loadSynkObject)
                {
                    if (!isLoaded)
                        LoadObject();

                    return value;
                }
            }
        }
        public void Destroy()
        {
            lock (loadSynkObject)
            {
                isLoaded = false;
                value = null;
            }
        }

        private void LoadObject()
        {
            lock (loadSynkObject)
            {
                // A missing asset yields null, which still sets isLoaded, so the load is not
                // retried until Destroy.
                value = UnityEngine.Resources.Load(path, typeof(T)) as T;
                isLoaded = true;
            }
        }
    }    
}
