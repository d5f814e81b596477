/*
 * FreeBonus numbers eleven bonus kinds from HdVersion 0 to Facebook 10; FreeBonusStatePrizeType
 * chooses between Money 0 and UpgradeBonus 1.
 */
namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    public enum FreeBonus
    {
        HdVersion,
        DailyFlight,
        DailyOnlineFrags,
        Daily,
        OnlineWins,
        Crashes,
        OnlineFragsOnAT99,
        OnlineFragsOnX2,
        NormalMissions,
        HardMissions,
		Facebook
    }
    public enum FreeBonusStatePrizeType
    {
        Money,
        UpgradeBonus
    }
}
