// Stand-in for the engine's Object: a name, reads as null once destroyed; Destroy, Instantiate and
// DontDestroyOnLoad hand their work to the frame loop (Engine).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Object
    {
        private string objectName;

        internal bool IsDestroyed { get; set; }

        internal object CloneMembers()
        {
            return MemberwiseClone();
        }

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.IsDestroyed;
            bool bNull = ReferenceEquals(b, null) || b.IsDestroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }

            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.IsDestroyed;
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsDestroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Only the name is returned in this stub, unlike Unity, which adds the type in
        /// parentheses, as in "Cube (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float delay)
        {
            Engine.Destroy(obj, delay);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.transform.root.gameObject.KeptOnLoad = true;
            }
        }

        public static Object Instantiate(Object original)
        {
            return Engine.Clone(original, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Clone(original, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Clone(original, null, null);
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return Engine.LiveObjects().SelectMany(g => g.ObjectsOf(type)).ToArray();
        }

    }
}
