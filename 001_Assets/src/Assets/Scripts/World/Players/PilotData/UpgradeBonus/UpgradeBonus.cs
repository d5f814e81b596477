// UpgradeBonus named bare, as the global files name it, is this enum.
global using UpgradeBonus = Assets.Scripts.World.Players.PilotData.UpgradeBonus.UpgradeBonus;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    /// <summary>
    /// Values are implicit from 0, so reordering renumbers every later member.
    /// </summary>
    public enum UpgradeBonus
    {
        Xp,
        Repair,
        Shield,
        Gesture,
        Silver,
        Radar        
    }
}
