using System.Collections.Generic;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// Drives an actor along the routes of its behaviour, waypoint by waypoint, at up to speedLimit
    /// units a second (a zone slows it down and gives startSpeedLimit back when it leaves). Each
    /// route starts at the actor's time given for it in the behaviour's times; BACKWARD runs the
    /// routes from their end.
    /// </summary>
    public class MMover : MonoBehaviour
    {
        public MActor _link;
        public float speedLimit = 10f;
        public float startSpeedLimit = 10f;

        private List<MRouteData> _routes;
        private int _route;
        private int _point;

        public void Init(MActor link, List<MRouteData> routes)
        {
            _link = link;
            _routes = routes;
            speedLimit = startSpeedLimit;
        }

        void Update()
        {
            if (MMissionManager.Pause || _link == null || _routes == null || _route >= _routes.Count)
                return;
            float[] times = _link._behavior != null ? _link._behavior._way._times : null;
            if (times != null && _route < times.Length && _link._time < times[_route])
                return;
            List<Vector3> points = Points(_routes[_route]);
            if (_link._behavior != null && _link._behavior._way._direction == MReference.MoveDirection.BACKWARD)
                points.Reverse();
            if (_point >= points.Count)
            {
                _route++;
                _point = 0;
                return;
            }
            Vector3 way = points[_point] - transform.position;
            float step = speedLimit * Time.deltaTime;
            if (way.magnitude <= step)
            {
                transform.position = points[_point];
                _point++;
            }
            else
                transform.position += way.normalized * step;
        }

        /// <summary>
        /// The points a route is followed through: its waypoints.
        /// </summary>
        protected virtual List<Vector3> Points(MRouteData route)
        {
            List<Vector3> points = new List<Vector3>();
            if (route._waypoints != null)
                foreach (MWaypointData waypoint in route._waypoints)
                    points.Add(waypoint._position);
            return points;
        }
    }
}
