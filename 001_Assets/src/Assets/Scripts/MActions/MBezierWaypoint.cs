using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// A point of a bezier route with its two handles.
    /// </summary>
    [System.Serializable]
    public class MBezierWaypoint
    {
        public Vector3 left;
        public Vector3 right;
        public Vector3 current;
    }
}
