// HelicopterVideo names the prefab lookup from the Assets.Resources.Objects.Helicopters namespace.
global using HelicopterUtils = Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterUtils;
using System;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// Maps a HelicopterModelType to a prefab loaded from Resources. The two methods share the same
    /// case list, so a new model needs a case in each method and two paths in HelicopterPrefab.
    /// </summary>
    public static class HelicopterUtils
    {
        #region Methods

        /// <summary>
        /// Returns the prefab asset, not a scene instance, so callers still have to instantiate it;
        /// Resources.Load returns null when nothing exists at the path. For example, Ah64 loads
        /// Objects/Helicopters/Prefabs/heli_apache.
        /// </summary>
        public static UnityEngine.Object LoadHelicopter(HelicopterModelType helicopterModelType)
        {
            // Each case returns directly, so no break statements are needed, and case order does
            // not change which path a value gets.
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ka52:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ka52);

                case HelicopterModelType.Ka58:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ka58);

                case HelicopterModelType.Mi24:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Mi24);

                case HelicopterModelType.Mi28:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Mi28);

                case HelicopterModelType.Rah66:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Rah66);

                case HelicopterModelType.Ah64:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ah64);

                case HelicopterModelType.Uh1:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Uh1);

                case HelicopterModelType.As332:

                    return UnityEngine.Resources.Load(HelicopterPrefab.As332);

                case HelicopterModelType.Pah2:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Pah2);

                case HelicopterModelType.Ah1W:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ah1W);

                case HelicopterModelType.Mi8:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Mi8);

                case HelicopterModelType.Md500:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Md500);

                case HelicopterModelType.Ka50:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ka50);

                case HelicopterModelType.Uh60:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Uh60);

                case HelicopterModelType.At99:

                    return UnityEngine.Resources.Load(HelicopterPrefab.At99);

                case HelicopterModelType.X2:

                    return UnityEngine.Resources.Load(HelicopterPrefab.X2);

                // Any value without its own case, including a model added to the enum but not
                // here, gets the Md500 prefab instead of an error; Md500 also has its own case
                // above, so both routes load the same asset.
                default:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Md500);
            }
        }

        /// <summary>
        /// Uses the same mapping as LoadHelicopter but returns the paths ending in " sh"; for Ah64
        /// it loads Objects/Helicopters/Prefabs/heli_apache sh. The two methods must list the same
        /// models, or a model could get its own prefab in one method and Md500 in the other.
        /// </summary>
        public static UnityEngine.Object LoadHelicopterForHangar(HelicopterModelType helicopterModelType)
        {
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ka52:

                    // Every case here uses the Sh constant paired with the one LoadHelicopter uses
                    // for the same model.
                    return UnityEngine.Resources.Load(HelicopterPrefab.Ka52Sh);

                case HelicopterModelType.Ka58:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ka58Sh);

                case HelicopterModelType.Mi24:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Mi24Sh);

                case HelicopterModelType.Mi28:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Mi28Sh);

                case HelicopterModelType.Rah66:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Rah66Sh);

                case HelicopterModelType.Ah64:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ah64Sh);

                case HelicopterModelType.Uh1:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Uh1Sh);

                case HelicopterModelType.As332:

                    return UnityEngine.Resources.Load(HelicopterPrefab.As332Sh);

                case HelicopterModelType.Pah2:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Pah2Sh);

                case HelicopterModelType.Ah1W:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ah1WSh);

                case HelicopterModelType.Mi8:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Mi8Sh);

                case HelicopterModelType.Md500:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Md500Sh);

                case HelicopterModelType.Ka50:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Ka50Sh);

                case HelicopterModelType.Uh60:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Uh60Sh);

                case HelicopterModelType.At99:

                    return UnityEngine.Resources.Load(HelicopterPrefab.At99Sh);

                case HelicopterModelType.X2:

                    return UnityEngine.Resources.Load(HelicopterPrefab.X2Sh);

                // Falls back to the Md500 " sh" prefab, matching the fallback in LoadHelicopter,
                // so both methods agree on values that have no case.
                default:

                    return UnityEngine.Resources.Load(HelicopterPrefab.Md500Sh);
            }
        }

        #endregion
    }
}
