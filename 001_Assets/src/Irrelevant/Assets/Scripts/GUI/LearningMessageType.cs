/*
 * Lists eighteen message kinds, implicitly numbered Moving 0 through EvasionAutoRocket2 17, with
 * Empty at 11; inserting a member mid-list shifts every later value.
 */
namespace Irrelevant.Assets.Scripts.GUI
{
    public enum LearningMessageType
    {
        Moving,
        Altitude,
        Bullets,
        Missiles,
        FireButton,
        FreeFlight,
        BulletEnemy,
        MissileEnemy,
        AutoAimEnemy,
        Health,
        Calibrate,
        Empty,
        TutorialStrafe,
        EvasionBullet,
        EvasionTryAgain,
        EvasionRocket,
        EvasionAutoRocket,
        EvasionAutoRocket2
    }
}
