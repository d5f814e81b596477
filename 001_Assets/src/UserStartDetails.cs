using UnityEngine;

/// <summary>
/// Where the local player starts a network round: his team and respawn point, as the master
/// client sends them (RpcSetGameInfo). Undefined and Vector3.zero mean not yet assigned.
/// </summary>
public class UserStartDetails
{
    public Team Team { get; set; }

    public Vector3 RespawnPoint { get; set; }
}
