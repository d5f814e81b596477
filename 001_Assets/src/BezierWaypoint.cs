using UnityEngine;

/// <summary>
/// A point a Bezier curve passes through, with its left and right control points as children: the
/// two stay mirrored about it, so moving one (SetPositionOfOther) puts the other opposite.
/// </summary>
public class BezierWaypoint : MonoBehaviour, IBezierWaypoint
{
	public IBezierControlPoint LeftPoint { get { return this.GetPoint(BezierControlPointSide.Left); } }

	public IBezierControlPoint RightPoint { get { return this.GetPoint(BezierControlPointSide.Right); } }

	public Vector3 CurrentPosition { get { return this.transform.position; } }

	/// <summary>
	/// The control point other than the moved one goes to this waypoint plus offset (the offset is
	/// from the moved point to the waypoint).
	/// </summary>
	public void SetPositionOfOther(IBezierControlPoint moved, Vector3 offset)
	{
		IBezierControlPoint other = moved.Side == BezierControlPointSide.Left ? this.RightPoint : this.LeftPoint;
		if (other != null) {
			other.CurrentPosition = this.CurrentPosition + offset;
		}
	}

	private IBezierControlPoint GetPoint(BezierControlPointSide side)
	{
		foreach (BezierControlPoint point in this.GetComponentsInChildren<BezierControlPoint>()) {
			if (point.Side == side) {
				return point;
			}
		}
		return null;
	}
}
