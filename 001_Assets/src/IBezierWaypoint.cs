/*
 * Bezier waypoint contract: read-only left and right control points and a current position.
 */
using UnityEngine;

public interface IBezierWaypoint
{
    IBezierControlPoint LeftPoint { get; }
    IBezierControlPoint RightPoint { get; }

    Vector3 CurrentPosition { get; }
}
