/*
 * Bezier control point contract: a read-only side plus a position that can be read and set.
 */
using UnityEngine;

public interface IBezierControlPoint
{
    BezierControlPointSide Side { get; }

    Vector3 CurrentPosition { get; set; }
}
