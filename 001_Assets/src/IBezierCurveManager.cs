/*
 * Curve sampling contract: get a position from a time, or from a distance and a time.
 */
using UnityEngine;

public interface IBezierCurveManager
{
    Vector3 GetPositionAtTime(float time);
    Vector3 GetPositionAtDistance(float distance, float time);
}
