/// <summary>
/// The game's maps (the playable values of Level).
/// </summary>
public static class LevelHelper
{
    public static readonly Level[] Maps =
        {
            Level.GreatIndustry, Level.MexicanGulf, Level.AirField, Level.Hoover, Level.HongKong, Level.LaunchPad,
            Level.LaunchPadNight, Level.IceCanyon, Level.GrandCanyon, Level.Islands
        };

    /// <summary>
    /// A map picked at random for a new network game.
    /// </summary>
    public static Level GetNewMap()
    {
        return Maps[UnityEngine.Random.Range(0, Maps.Length)];
    }
}
