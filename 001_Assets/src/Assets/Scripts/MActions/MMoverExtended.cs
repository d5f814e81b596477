using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// A mover for the behaviours that move along the bezier curve of their routes (movement
    /// BEZIER); a route without a curve is followed through its waypoints.
    /// </summary>
    public class MMoverExtended : MMover
    {
        protected override List<Vector3> Points(MRouteData route)
        {
            if (route._bezier.Count > 0)
                return new List<Vector3>(route._bezier);
            return base.Points(route);
        }
    }
}
