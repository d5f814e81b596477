using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The respawn points of a game level. Each player gets his own point by his user id (the round's
/// bot, -1, the last one), so players who join together start apart; a level without points
/// respawns at the manager's position. A helicopter flown here that is shot down comes back after
/// RespawnDelay seconds of the game (not while it is paused): the own one at the mission's point
/// when its mission has one, else at its start (PlayerFactory.RespawnPoint).
/// </summary>
public class RespawnManager : MonoBehaviour
{
    public Transform[] RespawnPoints = new Transform[0];

    public const float RespawnDelay = 3f;

    /// <summary>
    /// The seconds each shot-down helicopter has waited.
    /// </summary>
    private readonly Dictionary<Helicopter, float> waiting = new Dictionary<Helicopter, float>();

    public static RespawnManager Instance { get; private set; }

    public Vector3 GetRespawnPoint(int userId)
    {
        if (RespawnPoints.Length == 0)
        {
            return transform.position;
        }

        int count = RespawnPoints.Length;
        return RespawnPoints[((userId % count) + count) % count].position;
    }

    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        if (GameContent.Instance != null && GameContent.Instance.IsPaused)
        {
            return;
        }
        foreach (Helicopter helicopter in PlayerFactory.HelicoptersInScene)
        {
            if (helicopter == null || !helicopter.IsLocal || !helicopter.IsRespawnQueued)
            {
                continue;
            }
            float time;
            waiting.TryGetValue(helicopter, out time);
            time += Time.deltaTime;
            if (time < RespawnDelay)
            {
                waiting[helicopter] = time;
                continue;
            }
            waiting.Remove(helicopter);
            MissionDescriptionBase description = PlayerFactory.MissionDescription;
            bool isMissionPoint = helicopter.IsMine && description != null && description.UseCastomRespawnPoint;
            helicopter.Respawn(isMissionPoint ? description.GetRespawnPoint() : helicopter.IsMine ? PlayerFactory.RespawnPoint : GetRespawnPoint(helicopter.UserId));
        }
    }
}
