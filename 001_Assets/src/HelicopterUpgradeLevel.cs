/// <summary>
/// Upgrade tiers from WithoutUpgrade (0) to Level3 (3), so each LevelN has the value N.
/// </summary>
public enum HelicopterUpgradeLevel
{
    WithoutUpgrade,
    Level1,
    Level2,
    Level3
}
