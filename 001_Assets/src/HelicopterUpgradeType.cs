/// <summary>
/// Five upgradeable helicopter aspects, from Speed (0) to AutoAimingRocket (4).
/// </summary>
public enum HelicopterUpgradeType
{
    Speed,
    Strength,
    Bullet,
    Rocket,
    AutoAimingRocket
}
