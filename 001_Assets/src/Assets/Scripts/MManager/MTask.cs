using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// One task of a mission. It waits (Pending) until it is enabled and its time has come, or its
    /// trigger has fired, and the task it follows (_task_name) is done; it then shows its start
    /// dialog and runs until it is closed: an ACTIVE or SEAHOLDERS task is complete once all its
    /// actors have died, a DEFEND task once it has held out for its rule's seconds (and fails if all
    /// its actors die first). A closed task stays closed.
    /// </summary>
    [System.Serializable]
    public class MTask
    {
        public string _name;
        /// <summary>
        /// The mission time the task may start at; once it starts, the time it started.
        /// </summary>
        public float _time;
        public string _rule_name;
        public string _trigger_name;
        public string _task_name;
        public string _sound;
        public bool _show;
        public bool _important;
        public bool _skip;
        public bool _enabled;
        public MReference.TaskType _type;
        public MReference.TaskStatus _status;
        public ArrayList _targets;
        public int _sdialog;
        public int _edialog;
        public float _max_health;
        /// <summary>
        /// How many of the task's zones (SEAHOLDERS) are captured.
        /// </summary>
        public int _captured;

        public List<MActor> _actors = new List<MActor>();
        public MRule _rule;
        public MTrigger _trigger;
        public MTask _task;

        public void Update(float time)
        {
            if (_status == MReference.TaskStatus.COMPLETE || _status == MReference.TaskStatus.FAIL)
                return;
            if (_status == MReference.TaskStatus.Pending)
            {
                if (!_enabled)
                    return;
                if (_trigger != null ? _trigger._status == MReference.TriggerStatus.Pending : time < _time)
                    return;
                if (_task != null && _task._status != MReference.TaskStatus.COMPLETE && _task._status != MReference.TaskStatus.FAIL)
                    return;
                _status = MReference.TaskStatus.ACTIVE;
                _time = time;
                if (_sdialog != 0 && MMissionManager._viewer != null)
                    MMissionManager._viewer.StartDialog(_sdialog);
            }

            switch (_type)
            {
                case MReference.TaskType.DEFEND:
                    if (_actors.Count > 0 && AllActorsDied())
                        Fail();
                    else if (_rule != null && time - _time >= _rule._value)
                        Close(MReference.TaskStatus.COMPLETE, _edialog);
                    break;
                default:
                    if (_actors.Count > 0 && AllActorsDied())
                        Close(MReference.TaskStatus.COMPLETE, _edialog);
                    break;
            }
        }

        /// <summary>
        /// Closes the task with the status and shows the dialog group (0: none).
        /// </summary>
        public void Close(MReference.TaskStatus status, int dialog)
        {
            if (_status == MReference.TaskStatus.COMPLETE || _status == MReference.TaskStatus.FAIL)
                return;
            _status = status;
            if (dialog != 0 && MMissionManager._viewer != null)
                MMissionManager._viewer.StartDialog(dialog);
        }

        public void Fail()
        {
            Close(MReference.TaskStatus.FAIL, 0);
        }

        private bool AllActorsDied()
        {
            foreach (MActor actor in _actors)
                if (actor._state != "died")
                    return false;
            return true;
        }
    }
}
