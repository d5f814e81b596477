using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-game driver of a single-player mission; a description hands it its states through
/// MissionDescriptionBase.GetMissionStates. Instance is the live one.
/// </summary>
public class MissionManager : MonoBehaviour
{
    public static MissionManager Instance { get; private set; }

    /// <summary>
    /// The mission after the given one in the list of missions; the last one has none after it and
    /// gives itself.
    /// </summary>
    public MissionDescriptionBase GetNextMission(MissionDescriptionBase missionDescription)
    {
        List<MissionDescriptionBase> missions = GuiMenuChooseMission.AllMissions;
        int index = missions.FindIndex(mission => mission.Key == missionDescription.Key);
        return missions[Mathf.Min(index + 1, missions.Count - 1)];
    }

    private void Awake()
    {
        Instance = this;
    }
}
