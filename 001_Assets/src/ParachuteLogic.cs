using UnityEngine;

/// <summary>
/// A parachute carrying a payload down (ParachutePayloadLogic on the payload hands over its
/// collisions): the payload's first touch of anything lands it.
/// </summary>
public class ParachuteLogic : MonoBehaviour
{
    public bool IsLanded { get; private set; }

    public void payloadCollisionEnter(Collision collision)
    {
        IsLanded = true;
    }
}
