using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// A mission trigger. It fires once (TRIGGERED): at its time (TIME), when the player comes
    /// within its radius of its position (POSITION), or when all the actors it watches have died
    /// (DIE); firing enables its tasks.
    /// </summary>
    [System.Serializable]
    public class MTrigger
    {
        public string _name;
        public MReference.TriggerType _type;
        public MReference.TriggerStatus _status;
        public float _time;
        public Vector3 _position;
        public float _radius;
        public string[] _task_names;
        public List<MTask> _tasks;
        public MTriggerData _data;

        public void Update(float time)
        {
            if (_status != MReference.TriggerStatus.Pending)
                return;
            bool fire = false;
            switch (_type)
            {
                case MReference.TriggerType.TIME:
                    fire = time >= _time;
                    break;
                case MReference.TriggerType.POSITION:
                    fire = GameContent.Player && (GameContent.Player.transform.position - _position).magnitude <= _radius;
                    break;
                case MReference.TriggerType.DIE:
                    fire = _data != null && _data._actors.Count > 0 && _data._actors.TrueForAll(a => a._state == "died");
                    break;
            }
            if (!fire)
                return;
            _status = MReference.TriggerStatus.TRIGGERED;
            if (_tasks != null)
                foreach (MTask task in _tasks)
                    task._enabled = true;
        }
    }
}
