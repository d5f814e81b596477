/*
 * Names the explosion kinds; the values count up from zero, so reordering them renumbers them.
 */
namespace Assets.Scripts.Utils.GameVideo {
    public enum ExplosionType {
        HelicopterExplosion,
        HelicopterWaterExplosion,
        AutoAimingRocketExplosion,
        IrcmStart
    }
}
