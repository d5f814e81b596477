using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-game driver of a single-player mission; a description hands it its states through
/// MissionDescriptionBase.GetMissionStates. Instance is the live one. The states run one after
/// another: once the last has ended the mission is won, and a failed state loses it. Each frame
/// of the game (not while it is paused) the running state and the description are updated.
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

    private MissionDescriptionBase description;

    private MissionStateBase[] states = new MissionStateBase[0];

    private int stateIndex;

    /// <summary>
    /// Starts the mission: takes its states and starts the first.
    /// </summary>
    public void Init(MissionDescriptionBase missionDescription)
    {
        description = missionDescription;
        states = description.GetMissionStates(this);
        stateIndex = 0;
        foreach (MissionStateBase state in states)
        {
            state.MissionStateEnded += MissionStateEnded;
            state.MissionStateFailed += MissionStateFailed;
        }
        if (states.Length > 0)
        {
            states[0].Init(this);
        }
    }

    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        if (description == null || (GameContent.Instance != null && GameContent.Instance.IsPaused))
        {
            return;
        }
        if (stateIndex < states.Length)
        {
            states[stateIndex].OnUpdate();
        }
        description.OnUpdate();
    }

    private void MissionStateEnded(object sender, EventArgs e)
    {
        stateIndex++;
        if (stateIndex < states.Length)
        {
            states[stateIndex].Init(this);
        }
        else
        {
            description.OnMissionWin(EventArgs.Empty);
        }
    }

    private void MissionStateFailed(object sender, EventArgs e)
    {
        stateIndex = states.Length;
        description.OnMissionLose(EventArgs.Empty);
    }
}
