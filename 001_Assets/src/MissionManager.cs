using UnityEngine;

/// <summary>
/// The in-game driver of a single-player mission; a description hands it its states through
/// MissionDescriptionBase.GetMissionStates.
/// </summary>
public class MissionManager : MonoBehaviour
{
}
