using UnityEngine;

/// <summary>
/// Class responsible for class giving out notification about collision 
/// </summary>
public class ParachutePayloadLogic : MonoBehaviour {
	/// <summary>
	/// Core parachute logic
	/// </summary>
	public ParachuteLogic coreParachuteLogic;

	/// <summary>
	/// Unity calls this on the payload's collider; coreParachuteLogic must be assigned.
	/// </summary>
	public void OnCollisionEnter(Collision collision)
	{
		// delegate it to core class
		coreParachuteLogic.payloadCollisionEnter(collision);

	}

}
