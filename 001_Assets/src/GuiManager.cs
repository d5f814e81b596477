using System.Collections.Generic;
using Assets.Scripts.MManager;
using Assets.Scripts.World.Players;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

/// <summary>
/// The in-game HUD: the own helicopter's health (and its low-health pulse) and ammunition, as
/// HelicopterInfo pushes them; the enemies marked on screen and those on the radar, as
/// PlayerFactory refreshes them.
/// </summary>
public partial class GuiManager : MonoBehaviour
{
    public static GuiManager Instance { get; private set; }

    public int Health { get; set; }

    public float HealthAnimation { get; set; }

    public int BulletsCount { get; set; }

    public int RocketsCount { get; set; }

    public int AutoAimingRocketsCount { get; set; }

    /// <summary>
    /// The game's messages (who shot whom, experience earned), newest last.
    /// </summary>
    public List<string> Messages { get; private set; }

    /// <summary>
    /// Whether the round's timer is shown, and the seconds it shows.
    /// </summary>
    public bool IsTimerShown { get; private set; }

    public int Timer { get; private set; }

    /// <summary>
    /// The round's rating table as shown, the leader first.
    /// </summary>
    public List<KeyValuePair<int, RatingRecord>> RatingTable { get; private set; }

    /// <summary>
    /// The enemy helicopters in sight, marked on screen.
    /// </summary>
    public List<Helicopter> EnemyIndicators { get; private set; }

    public List<Helicopter> RadarHelicopters { get; private set; }

    public List<MActor> RadarActors { get; private set; }

    public void AddMessage(string message)
    {
        Messages.Add(message);
    }

    public void ShowTimer(bool show)
    {
        IsTimerShown = show;
    }

    public void SetTimer(int seconds)
    {
        Timer = seconds;
    }

    public void UpdateRatingTable(List<KeyValuePair<int, RatingRecord>> ratingTable)
    {
        RatingTable = ratingTable;
    }

    public void UpdateEnemyIndicators(List<Helicopter> helicopters)
    {
        EnemyIndicators = helicopters;
    }

    public void UpdateRadar(List<Helicopter> helicopters)
    {
        RadarHelicopters = helicopters;
    }

    public void UpdateActorsRadar(List<MActor> actors)
    {
        RadarActors = actors;
    }

    private void Awake()
    {
        Instance = this;
        Messages = new List<string>();
        RatingTable = new List<KeyValuePair<int, RatingRecord>>();
        EnemyIndicators = new List<Helicopter>();
        RadarHelicopters = new List<Helicopter>();
        RadarActors = new List<MActor>();
    }

    /// <summary>
    /// A message shown for the given seconds.
    /// </summary>
    public void AddMessage(string message, float seconds)
    {
        AddMessage(message);
        messageHideTimes[Messages.Count - 1] = Time.time + seconds;
    }

    public bool IsLivesShown { get; private set; }

    public string LivesText { get; private set; }

    public void ShowLives(bool show, bool animate)
    {
        IsLivesShown = show;
    }

    public void SetLivesText(string text)
    {
        LivesText = text;
    }

    /// <summary>
    /// The lesson hint shown, none before a lesson shows one.
    /// </summary>
    public LearningMessageType? LearningMessage { get; private set; }

    public void ShowLearningMessage(LearningMessageType type)
    {
        LearningMessage = type;
    }

    /// <summary>
    /// The controls as the lessons read them, each from -1 to 1 as the texts name the keys: strafing
    /// with A and D (X), forward and back with W and S (Z), turning with the mouse (rotation).
    /// </summary>
    public float GetAxisX()
    {
        return Input.GetAxis("Horizontal");
    }

    /// <summary>
    /// Raw: the keys as held, without the engine's smoothing.
    /// </summary>
    public float GetAxisZ(bool raw)
    {
        return raw ? Input.GetAxisRaw("Vertical") : Input.GetAxis("Vertical");
    }

    /// <summary>
    /// The health labels ("health/max") of the mission objects that show theirs; a destroyed one
    /// (no health left) shows none.
    /// </summary>
    public Dictionary<MissionObject, string> MissionObjectHealths { get; } = new Dictionary<MissionObject, string>();

    public void UpdateMissionObjectHealth(MissionObject missionObject, string text)
    {
        if (missionObject.Health <= 0)
            MissionObjectHealths.Remove(missionObject);
        else
            MissionObjectHealths[missionObject] = text;
    }

    public void DestroyMissionObjectHealth(MissionObject missionObject)
    {
        MissionObjectHealths.Remove(missionObject);
    }

    /// <summary>
    /// The rescue mission's count on the HUD ("saved/all"), null while hidden.
    /// </summary>
    public string SaveStatistics { get; private set; }

    public void ShowSaveStatistics(int saved, int total)
    {
        SaveStatistics = string.Format("{0}/{1}", saved, total);
    }

    public void HideSaveStatistics()
    {
        SaveStatistics = null;
    }

    public float GetAxisRotation()
    {
        return Mathf.Clamp(Input.GetAxis("Mouse X"), -1f, 1f);
    }

    /// <summary>
    /// The parking sensor (ParkingManager) while flying backwards: shown, and how close the
    /// obstacle behind is, from 0 (far) to 1 (touching).
    /// </summary>
    public bool IsParktronicShown { get; private set; }

    public float ParktronicDistance { get; private set; }

    public void SetParktronicDistance(float closeness)
    {
        ParktronicDistance = closeness;
        ShowParktronic(true);
    }

    public void ShowParktronic(bool show)
    {
        IsParktronicShown = show;
    }
}
