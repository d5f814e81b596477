using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// One point of a route, linked to the next; an event name may be attached to it.
    /// </summary>
    [System.Serializable]
    public class MWaypointData
    {
        public int _id;
        public Vector3 _position;
        public Quaternion _rotation;
        public string _event;
        public MWaypointData Next;

        public MWaypointData(Vector3 position, int id)
        {
            _position = position;
            _id = id;
        }
    }
}
