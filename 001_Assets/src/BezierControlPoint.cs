/*
 * Works as a draggable handle for a Bezier waypoint. It exposes its side and world position
 * through IBezierControlPoint. It draws an icon when the BezierCurveManager on its grandparent
 * enables control-point drawing. While it is selected, it passes itself and its offset from the
 * parent BezierWaypoint to that waypoint's SetPositionOfOther on every gizmo redraw.
 */
using UnityEngine;

public class BezierControlPoint : MonoBehaviour, IBezierControlPoint 
{
	public BezierControlPointSide side;

	public BezierControlPointSide Side { get { return this.side; } }

	public Vector3 CurrentPosition { get { return this.transform.position; } set { this.transform.position = value; } }
	
	void OnDrawGizmos()
	{
		if (this.transform.parent.parent != null) {
			BezierCurveManager bcm = this.transform.parent.parent.GetComponent(typeof(BezierCurveManager)) as BezierCurveManager;

			if (bcm.DrawControlPoints) {
				Gizmos.DrawIcon(this.transform.position, "/Bezier/BezierControlPoint.png");
			}
		}
	}
	
	void OnDrawGizmosSelected()
	{
		if (this.transform.parent != null) {
			Component comp = this.transform.parent.GetComponent(typeof(BezierWaypoint));
			
			if (comp != null && comp is BezierWaypoint) {
				BezierWaypoint w = comp as BezierWaypoint;
				
				// The offset points from this handle toward the waypoint, so it is the handle's
				// displacement reversed.
				Vector3 curVec = w.CurrentPosition - this.transform.position;
				
				w.SetPositionOfOther(this, curVec);
			}
		}
	}
}
