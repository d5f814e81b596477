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
