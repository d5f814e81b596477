using UnityEngine;

/// <summary>
/// The respawn points of a game level. Each player gets his own point by his user id, so players
/// who join together start apart; a level without points respawns at the manager's position.
/// </summary>
public class RespawnManager : MonoBehaviour
{
    public Transform[] RespawnPoints = new Transform[0];

    public static RespawnManager Instance { get; private set; }

    public Vector3 GetRespawnPoint(int userId)
    {
        if (RespawnPoints.Length == 0)
        {
            return transform.position;
        }

        return RespawnPoints[Mathf.Abs(userId) % RespawnPoints.Length].position;
    }

    private void Awake()
    {
        Instance = this;
    }
}
