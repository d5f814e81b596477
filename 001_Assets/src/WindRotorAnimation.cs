/*
 * Spins the child named wind_rotor around Vector3.down at 30 degrees per second, starting from a
 * random angle between 0 and 120 degrees.
 */
using UnityEngine;

public class WindRotorAnimation : UnityBehaviour {

	private const float RotationSpeedInDegreesPerSeconds = 30.0f;
	private Transform rotorTransform;
	private readonly Vector3 axisToRotateAround = Vector3.down;

	protected override void Start ()
    {
        rotorTransform = transform.FindChild("wind_rotor");
        rotorTransform.Rotate(axisToRotateAround, Random.value * 120f);
	}
	
	protected override void Update () 
	{
        // Scaling by deltaTime keeps the speed the same at any frame rate; one full turn takes 12
        // seconds.
        rotorTransform.Rotate(axisToRotateAround, RotationSpeedInDegreesPerSeconds * Time.deltaTime);
    } 
}
