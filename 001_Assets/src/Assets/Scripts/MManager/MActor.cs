using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// One unit of a scripted mission: its type and its side (_fraction, a Team as int).
    /// </summary>
    [System.Serializable]
    public class MActor
    {
        public MReference.ActorType _type;

        public int _fraction;

        public string _name;
        public string _uname;
        public string _task;
        public string _namebehavior;
        public string _holder;
        /// <summary>
        /// "died" once the unit is destroyed.
        /// </summary>
        public string _state;
        /// <summary>
        /// The actor's own time at which it dies (0: never).
        /// </summary>
        public float _die;
        public float _time;
        public int _health;
        public int _holdersize;
        public int _multiply;
        public int _offset;
        public bool _holds;
        public bool _boss;
        public bool _cinema;
        public bool _skip;
        public Vector3 _position;
        public Vector3 _scale;
        public Vector3 _target;
        public Quaternion _rotation;
        public GameObject _gameobject;
        public GameObject _prefab;
        public MActorBehavior _behavior;

        /// <summary>
        /// A copy for the mission text's "multiply": the same unit once more, with its own state.
        /// </summary>
        public MActor Copy()
        {
            return (MActor)MemberwiseClone();
        }
    }
}
