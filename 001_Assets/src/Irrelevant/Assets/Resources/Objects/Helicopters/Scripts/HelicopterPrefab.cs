/*
 * Holds the Resources paths of the helicopter prefabs as string constants, which HelicopterUtils
 * passes to UnityEngine.Resources.Load. Each model has a pair: a plain path read by LoadHelicopter
 * and a path ending in " sh" read by LoadHelicopterForHangar. Paths are relative to a Resources
 * folder and carry no file extension, as Resources.Load expects, so they must match asset names
 * exactly.
 */
namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts {
    /// <summary>
    /// Has only const members, so it is used without an instance; const strings are copied at
    /// compile time into each place that uses them.
    /// </summary>
    public class HelicopterPrefab {
        public const string Ah1W = "Objects/Helicopters/Prefabs/heli_ah1w";
        /// <summary>
        /// The suffix starts with a space, and that space is part of the asset name that
        /// Resources.Load looks up.
        /// </summary>
        public const string Ah1WSh = "Objects/Helicopters/Prefabs/heli_ah1w sh";
        /// <summary>
        /// File names do not always follow the constant names: Ah64 points to heli_apache and Rah66
        /// points to heli_comanche.
        /// </summary>
        public const string Ah64 = "Objects/Helicopters/Prefabs/heli_apache";
        public const string Ah64Sh = "Objects/Helicopters/Prefabs/heli_apache sh";
        public const string As332 = "Objects/Helicopters/Prefabs/heli_as332";
        public const string As332Sh = "Objects/Helicopters/Prefabs/heli_as332 sh";
        public const string Ka50 = "Objects/Helicopters/Prefabs/heli_ka50";
        public const string Ka50Sh = "Objects/Helicopters/Prefabs/heli_ka50 sh";
        public const string Ka52 = "Objects/Helicopters/Prefabs/heli_ka52";
        public const string Ka52Sh = "Objects/Helicopters/Prefabs/heli_ka52 sh";
        public const string Ka58 = "Objects/Helicopters/Prefabs/heli_ka58";
        public const string At99 = "Objects/Helicopters/Prefabs/heli_at99";
        public const string At99Sh = "Objects/Helicopters/Prefabs/heli_at99 sh";
        /// <summary>
        /// Declared after At99 rather than beside Ka58; declaration order has no effect on const
        /// lookup.
        /// </summary>
        public const string Ka58Sh = "Objects/Helicopters/Prefabs/heli_ka58 sh";
        public const string Md500 = "Objects/Helicopters/Prefabs/heli_md500";
        public const string Md500Sh = "Objects/Helicopters/Prefabs/heli_md500 sh";
        public const string Mi24 = "Objects/Helicopters/Prefabs/heli_mi24";
        public const string Mi24Sh = "Objects/Helicopters/Prefabs/heli_mi24 sh";
        public const string Mi28 = "Objects/Helicopters/Prefabs/heli_mi28";
        public const string Mi28Sh = "Objects/Helicopters/Prefabs/heli_mi28 sh";
        public const string Mi8 = "Objects/Helicopters/Prefabs/heli_mi8";
        public const string Mi8Sh = "Objects/Helicopters/Prefabs/heli_mi8 sh";
        public const string Pah2 = "Objects/Helicopters/Prefabs/heli_pah2";
        public const string Pah2Sh = "Objects/Helicopters/Prefabs/heli_pah2 sh";
        public const string Rah66 = "Objects/Helicopters/Prefabs/heli_comanche";
        public const string Rah66Sh = "Objects/Helicopters/Prefabs/heli_comanche sh";
        public const string Uh1 = "Objects/Helicopters/Prefabs/heli_uh1";
        public const string Uh1Sh = "Objects/Helicopters/Prefabs/heli_uh1 sh";
        public const string Uh60 = "Objects/Helicopters/Prefabs/heli_uh60";
        public const string Uh60Sh = "Objects/Helicopters/Prefabs/heli_uh60 sh";
        public const string X2 = "Objects/Helicopters/Prefabs/heli_x2";
        public const string X2Sh = "Objects/Helicopters/Prefabs/heli_x2 sh";
    }
}
