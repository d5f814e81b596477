using UnityEngine;

/// <summary>
/// The root of a Bezier curve made in the editor (its waypoints are its children, each with its two
/// control points): DrawControlPoints says whether the control points' icons are drawn.
/// </summary>
public class BezierCurveManager : MonoBehaviour
{
	public bool DrawControlPoints = true;
}
