using System.Collections.Generic;
using Assets.Scripts.MManager;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

/// <summary>
/// Plays a scripted mission (Resources/Missions/MissionName): its Start makes the MMissionManager
/// that loads and runs it, which calls WIN or FAIL once; the result goes to the mission's
/// description (MissionWin / MissionLose). END is set once the mission has ended.
/// </summary>
public class MissionManagerMain : MonoBehaviour
{
    public static bool END;

    public string MissionName;
    public ComplexityDegree Difficulty = ComplexityDegree.Normal;
    public MissionDescriptionBase Description;

    void Start()
    {
        END = false;
        gameObject.AddComponent<MMissionManager>().Init(this, MissionName, Difficulty);
    }

    /// <summary>
    /// The units of the mission being played (none while none is loaded).
    /// </summary>
    public static List<MActor> GetActors()
    {
        return MMissionManager._mission != null ? MMissionManager._mission.ACTORS : null;
    }

    public void WIN()
    {
        END = true;
        if (Description != null)
            Description.OnMissionWin(System.EventArgs.Empty);
    }

    public void FAIL()
    {
        END = true;
        if (Description != null)
            Description.OnMissionLose(System.EventArgs.Empty);
    }
}
