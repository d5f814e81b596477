/// <summary>
/// Sound cues for weapon fire, hits, explosions, pickups, targeting, warnings, menus and outcomes.
/// Values run from 0 in declaration order, so inserting a member renumbers all later ones.
/// </summary>
public enum AudioEvent
{
    FireMachineGun,
    FireRocketWithTargeting,
    FireRocketWithoutTargeting,
    HitVehicleWithBullet,
    HitVehicleWithRocket,
    HitObjectWithBullet,
    HitObjectWithRocket,
    HitWaterWithBullet,
    HitWaterWithRocket,
    ExplosionHelicopter,
    ExplosionHelicopterWater,
    ExplosionObject,
    CollisionHelicopter,
    PickUpHealth,
    PickUpWeapon,
    AimIsBeenTargeting,
    AimIsTargeted,
    LowHealth,
    UnderAttack,
    MenuClick,
    Ring,
    MissionComplete,
    MissionFailed,
    MoneyCounter,
    ShuttleLaunch,
    ShuttleFly,
    TournamentStatusChange,
    YouWin,
    YouLoose,
    Sirena
}
