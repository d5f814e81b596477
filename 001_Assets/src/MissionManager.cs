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
    /// The mission's targets by their ids (a hit names its shooter by id: a player or one of these).
    /// </summary>
    private readonly Dictionary<int, MissionObject> missionObjects = new Dictionary<int, MissionObject>();

    private int nextMissionObjectIndex = FirstMissionObjectIndex;

    /// <summary>
    /// Mission objects count from here, above the ids of the players (PhotonPlayer.ID).
    /// </summary>
    private const int FirstMissionObjectIndex = 1000;

    /// <summary>
    /// A new id for a mission object; each read gives the next one.
    /// </summary>
    public int NextMissionObjectIndex
    {
        get { return nextMissionObjectIndex++; }
    }

    public void AddMissionObject(int id, MissionObject missionObject)
    {
        missionObjects[id] = missionObject;
    }

    /// <summary>
    /// The live mission object with this id, or null.
    /// </summary>
    public MissionObject GetMissionObjectById(int id)
    {
        MissionObject missionObject;
        return missionObjects.TryGetValue(id, out missionObject) && missionObject != null ? missionObject : null;
    }

    public void RemoveMissionObject(int id)
    {
        missionObjects.Remove(id);
    }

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
