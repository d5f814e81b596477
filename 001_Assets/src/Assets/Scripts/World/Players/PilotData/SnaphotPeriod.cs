namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// Period of a leaderboard snapshot; the value is its number of days, sent as numberOfDays.
    /// </summary>
    public enum SnaphotPeriod
    {
        NoData = 0,
        Day = 1,
        Week = 7,
        Month = 30
    }
}
