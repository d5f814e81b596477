/*
 * Lists fifteen keys, implicitly numbered from FragsOnBots at zero to FlightTime at fourteen;
 * inserting a member shifts every later value.
 */
namespace Assets.Scripts.World.Players.PilotData
{
    public enum OrderBy
    {
        FragsOnBots,
        FragsOnPlayers,
        BulletsAccuracy,
        BulletHitsPerHour,
        AutoRocketsAccuracy,
        AutoRocketHitsPerHour,
        RocketsAccuracy,
        RocketHitsPerHour,
        WonPercent,
        WonPerHour,
        FragsPerGame,
        FragsPerHour,
        DeathsPerHour,
        CrashesPerHour,
        FlightTime
    }
}
