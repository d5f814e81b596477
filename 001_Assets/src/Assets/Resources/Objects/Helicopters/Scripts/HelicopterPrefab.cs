/*
 * Holds the resource paths of the helicopter prefabs as compile-time string constants, all in the
 * same Objects/Helicopters/Prefabs folder. Each model has a plain constant and a matching Sh
 * constant, and every model except Ka85 also has a Cockpit constant. Callers pick a path by its
 * constant name. Because these are const, their values are copied into each caller when it
 * compiles, so changing a path means rebuilding any caller that lives in another assembly.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// The class has only constants, so an instance carries no data and the type works purely as a
    /// holder for the names.
    /// </summary>
    public class HelicopterPrefab
    {
        /// <summary>
        /// Within each pair, the plain and Sh constants hold the same string for every model except
        /// Ka85, so switching between them loads the same prefab.
        /// </summary>
        public const string Ah1W = "Objects/Helicopters/Prefabs/heli_ah1w sh";
        public const string Ah1WSh = "Objects/Helicopters/Prefabs/heli_ah1w sh";
        public const string Ah64 = "Objects/Helicopters/Prefabs/heli_apache sh";
        public const string Ah64Sh = "Objects/Helicopters/Prefabs/heli_apache sh";
        public const string As332 = "Objects/Helicopters/Prefabs/heli_as332 sh";
        public const string As332Sh = "Objects/Helicopters/Prefabs/heli_as332 sh";
        public const string At99 = "Objects/Helicopters/Prefabs/heli_at99 sh";
        public const string At99Sh = "Objects/Helicopters/Prefabs/heli_at99 sh";
        public const string Ka50 = "Objects/Helicopters/Prefabs/heli_ka50 sh";
        public const string Ka50Sh = "Objects/Helicopters/Prefabs/heli_ka50 sh";
        public const string Ka52 = "Objects/Helicopters/Prefabs/heli_ka52 sh";
        public const string Ka52Sh = "Objects/Helicopters/Prefabs/heli_ka52 sh";
        public const string Ka58 = "Objects/Helicopters/Prefabs/heli_ka58 sh";
        public const string Ka58Sh = "Objects/Helicopters/Prefabs/heli_ka58 sh";
        /// <summary>
        /// Ka85 is the one pair whose two constants differ: the plain name points to heli_ka85,
        /// while Ka85Sh adds the sh suffix, so the two names load distinct prefabs. There is no
        /// Ka85Cockpit constant.
        /// </summary>
        public const string Ka85 = "Objects/Helicopters/Prefabs/heli_ka85";
        public const string Ka85Sh = "Objects/Helicopters/Prefabs/heli_ka85 sh";
        public const string Md500 = "Objects/Helicopters/Prefabs/heli_md500 sh";
        public const string Md500Sh = "Objects/Helicopters/Prefabs/heli_md500 sh";
        public const string Mi24 = "Objects/Helicopters/Prefabs/heli_mi24 sh";
        public const string Mi24Sh = "Objects/Helicopters/Prefabs/heli_mi24 sh";
        public const string Mi28 = "Objects/Helicopters/Prefabs/heli_mi28 sh";
        public const string Mi28Sh = "Objects/Helicopters/Prefabs/heli_mi28 sh";
        public const string Mi8 = "Objects/Helicopters/Prefabs/heli_mi8 sh";
        public const string Mi8Sh = "Objects/Helicopters/Prefabs/heli_mi8 sh";
        public const string Pah2 = "Objects/Helicopters/Prefabs/heli_pah2 sh";
        public const string Pah2Sh = "Objects/Helicopters/Prefabs/heli_pah2 sh";
        /// <summary>
        /// Some file names don't follow the constant names: Ah64 uses apache, Rah66 uses comanche,
        /// Lynx uses westland and Csh2 uses csh. Search for the file name inside the string, not
        /// the constant name, when locating the asset.
        /// </summary>
        public const string Rah66 = "Objects/Helicopters/Prefabs/heli_comanche sh";
        public const string Rah66Sh = "Objects/Helicopters/Prefabs/heli_comanche sh";
        public const string Uh1 = "Objects/Helicopters/Prefabs/heli_uh1 sh";
        public const string Uh1Sh = "Objects/Helicopters/Prefabs/heli_uh1 sh";
        public const string Uh60 = "Objects/Helicopters/Prefabs/heli_uh60 sh";
        public const string Uh60Sh = "Objects/Helicopters/Prefabs/heli_uh60 sh";
        public const string X2 = "Objects/Helicopters/Prefabs/heli_x2 sh";
        public const string X2Sh = "Objects/Helicopters/Prefabs/heli_x2 sh";
        /// <summary>
        /// The space before sh or cockpit is part of the asset name and must match it exactly.
        /// </summary>
        public const string Ch14 = "Objects/Helicopters/Prefabs/heli_ch14 sh";
        public const string Ch14Sh = "Objects/Helicopters/Prefabs/heli_ch14 sh";
        public const string W3A = "Objects/Helicopters/Prefabs/heli_w3a sh";
        public const string W3ASh = "Objects/Helicopters/Prefabs/heli_w3a sh";
        public const string Lynx = "Objects/Helicopters/Prefabs/heli_westland sh";
        public const string LynxSh = "Objects/Helicopters/Prefabs/heli_westland sh";
        public const string Csh2 = "Objects/Helicopters/Prefabs/heli_csh sh";
        public const string Csh2Sh = "Objects/Helicopters/Prefabs/heli_csh sh";
        /// <summary>
        /// Each cockpit path swaps the sh suffix for cockpit on the same base file name. There are
        /// twenty of them, one for every model above except Ka85.
        /// </summary>
        public const string Ah1WCockpit = "Objects/Helicopters/Prefabs/heli_ah1w cockpit";
        public const string Ah64Cockpit = "Objects/Helicopters/Prefabs/heli_apache cockpit";
        public const string As332Cockpit = "Objects/Helicopters/Prefabs/heli_as332 cockpit";
        public const string At99Cockpit = "Objects/Helicopters/Prefabs/heli_at99 cockpit";
        public const string Ka50Cockpit = "Objects/Helicopters/Prefabs/heli_ka50 cockpit";
        public const string Ka52Cockpit = "Objects/Helicopters/Prefabs/heli_ka52 cockpit";
        public const string Ka58Cockpit = "Objects/Helicopters/Prefabs/heli_ka58 cockpit";
        public const string Md500Cockpit = "Objects/Helicopters/Prefabs/heli_md500 cockpit";
        public const string Mi24Cockpit = "Objects/Helicopters/Prefabs/heli_mi24 cockpit";
        public const string Mi28Cockpit = "Objects/Helicopters/Prefabs/heli_mi28 cockpit";
        public const string Mi8Cockpit = "Objects/Helicopters/Prefabs/heli_mi8 cockpit";
        public const string Pah2Cockpit = "Objects/Helicopters/Prefabs/heli_pah2 cockpit";
        public const string Rah66Cockpit = "Objects/Helicopters/Prefabs/heli_comanche cockpit";
        public const string Uh1Cockpit = "Objects/Helicopters/Prefabs/heli_uh1 cockpit";
        public const string Uh60Cockpit = "Objects/Helicopters/Prefabs/heli_uh60 cockpit";
        public const string X2Cockpit = "Objects/Helicopters/Prefabs/heli_x2 cockpit";
        public const string Ch14Cockpit = "Objects/Helicopters/Prefabs/heli_ch14 cockpit";
        public const string W3ACockpit = "Objects/Helicopters/Prefabs/heli_w3a cockpit";
        public const string LynxCockpit = "Objects/Helicopters/Prefabs/heli_westland cockpit";
        public const string Csh2Cockpit = "Objects/Helicopters/Prefabs/heli_csh cockpit";
    }
}
