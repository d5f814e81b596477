using System.Collections.Generic;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// A named route of a mission: its waypoints, or a bezier curve through points with handles
    /// (_bezierp), and the task it belongs to.
    /// </summary>
    [System.Serializable]
    public class MRouteData
    {
        /// <summary>
        /// Points sampled on each curve segment.
        /// </summary>
        private const int BezierSteps = 10;

        public string _name;
        public string _task_name;
        public MTask _task;
        public Vector3 _target;
        public List<MWaypointData> _waypoints;
        public List<MBezierWaypoint> _bezierp;
        public List<MBezierWaypoint> _bezierr;
        public List<Vector3> _bezier = new List<Vector3>();

        /// <summary>
        /// Samples the curve: from each point to the next through its right handle and the next
        /// one's left handle. A route with no bezier points has no curve.
        /// </summary>
        public void CalculateBezier()
        {
            _bezier.Clear();
            if (_bezierp == null || _bezierp.Count == 0)
                return;
            for (int i = 0; i < _bezierp.Count - 1; i++)
            {
                MBezierWaypoint a = _bezierp[i];
                MBezierWaypoint b = _bezierp[i + 1];
                for (int s = 0; s < BezierSteps; s++)
                {
                    float t = s / (float)BezierSteps;
                    float u = 1f - t;
                    _bezier.Add(a.current * (u * u * u) + a.right * (3f * u * u * t) + b.left * (3f * u * t * t) + b.current * (t * t * t));
                }
            }
            _bezier.Add(_bezierp[_bezierp.Count - 1].current);
        }
    }
}
