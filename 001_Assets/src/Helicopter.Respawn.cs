using UnityEngine;

/// <summary>
/// Helicopter's respawn (RespawnManager brings a shot-down helicopter back): at the point given,
/// with full health and ammunition, in sight again.
/// </summary>
public partial class Helicopter
{
    public void Respawn(Vector3 position)
    {
        transform.position = position;
        if (HelicopterInfo != null)
        {
            HelicopterInfo.ResetHelicopterInfo();
        }
        if (Model != null)
        {
            Model.Respawn();
            Model.Visible = true;
        }
        IsRespawnQueued = false;
    }
}
