using UnityEngine;

/// <summary>
/// The in-game HUD: the own helicopter's health (and its low-health pulse) and ammunition, as
/// HelicopterInfo pushes them.
/// </summary>
public class GuiManager : MonoBehaviour
{
    public static GuiManager Instance { get; private set; }

    public int Health { get; set; }

    public float HealthAnimation { get; set; }

    public int BulletsCount { get; set; }

    public int RocketsCount { get; set; }

    public int AutoAimingRocketsCount { get; set; }

    private void Awake()
    {
        Instance = this;
    }
}
