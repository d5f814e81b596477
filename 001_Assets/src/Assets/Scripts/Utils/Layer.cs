/*
 * Pairs each layer index with a one-bit mask, where the mask equals one shifted left by the index:
 * Water 4 gives 16.
 */
namespace Assets.Scripts.Utils {
    public enum Layer {
        Default = 0,
        TransparentFx = 1,
        IngoreRaycast = 2,
        Water = 4,
        Helicopter = 8,
        Vehicle = 9,
        BonusObject = 10,
        Barrel = 11,
        Explosion = 12,
        NotReflectInWater = 13
    }

    [System.Flags]
    public enum LayerBitMask {
        Default = 1,
        TransparentFx = 2,
        IngoreRaycast = 4,
        Water = 16,
        Helicopter = 256,
        Vehicle = 512,
        BonusObject = 1024,
        Barrel = 2048,
        Explosion = 4096,
        NotReflectInWater = 8192,
        /// <summary>
        /// Adds four layers: 16+256+512+2048 = 2832, leaving out the bonus, explosion and default
        /// bits.
        /// </summary>
        ProjectileHitable = Water | Helicopter | Vehicle | Barrel
    }
}
