/*
 * Names the selectable skins as an enum whose values are implicit consecutive integers from
 * Default = 0, so inserting or reordering a member shifts the number of every member after it.
 * Members come in blocks: Camouflage, Individuality and Chaos trios for 21 helicopters, two extra
 * Rah66 variants, store colour schemes, one Ghost per helicopter, then DefaultStore.
 */
using UnityEngine;

public enum Skin
{
    /// <summary>
    /// Default is 0, the value an unassigned Skin field holds.
    /// </summary>
    Default,

    Ah1WCamouflage,
    Ah1WIndividuality,
    Ah1WChaos,

    As332Camouflage,
    As332Individuality,
    As332Chaos,

    Ah64Camouflage,
    Ah64Individuality,
    Ah64Chaos,
    
    /// <summary>
    /// The order inside a trio varies by helicopter (Ka50, Rah66 and Uh1 start with Individuality),
    /// so a fixed offset from a helicopter's first member does not always reach the same kind.
    /// </summary>
    Ka50Individuality,
    Ka50Camouflage,
    Ka50Chaos,

    X2Camouflage,
    X2Chaos,
    X2Individuality,

    Uh60Camouflage,
    Uh60Individuality,
    Uh60Chaos,

    Rah66Individuality,
    Rah66Camouflage,
    Rah66Chaos,

    Ka58Camouflage,
    Ka58Individuality,
    Ka58Chaos,

	At99Camouflage,
	At99Chaos,
	At99Individuality,

    Ka52Camouflage,
    Ka52Individuality,
    Ka52Chaos,

    Md500Camouflage,
    Md500Individuality,
    Md500Chaos,

    Mi24Camouflage,
    Mi24Individuality,
    Mi24Chaos,

    Mi28Camouflage,
    Mi28Individuality,
    Mi28Chaos,

    Mi8Camouflage,
    Mi8Individuality,
    Mi8Chaos,

    Pah2Camouflage,
    Pah2Individuality,
    Pah2Chaos,

    Uh1Individuality,
    Uh1Camouflage,
    Uh1Chaos, 

    Ch14Camouflage,
    Ch14Individuality,
    Ch14Chaos,

    W3ACamouflage,
    W3AIndividuality,
    W3AChaos,

    LynxCamouflage,
    LynxIndividuality,
    LynxChaos,

    Csh2Camouflage,
    Csh2Individuality,
    Csh2Chaos,

    Ka85Camouflage,
    Ka85Individuality,
    Ka85Chaos,

    /// <summary>
    /// Rah66 alone has variants outside its trio, placed after all trios.
    /// </summary>
    Rah66Knight,
    Rah66Dargon,

    /// <summary>
    /// Colour schemes sold in the store (SkinHelper gives their texture paths).
    /// </summary>
    Ah1WSilver,
    Ah1WBrown,
    As332OrangeGreen,
    As332BlueYellow,
    Ah64Sand,
    Ka50Dark,
    Ka50Orange,
    X2DarkArt,
    X2Dark,
    X2Grey,
    Uh60Grey,
    Uh60Dark,
    Rah66Brown,
    Rah66Grey,
    Ka58Grey,
    Ka58Military,
    At99DarkArt,
    At99MilitaryArt,
    At99Grey,
    At99Military,

    //==================================
    // SPECIAL POWERUPS

    Ah1WGhost,
    As332Ghost,
    Ah64Ghost,
    Ka50Ghost,
    X2Ghost,
    Uh60Ghost,
    Rah66Ghost,
    Ka58Ghost,
    At99Ghost,
    Ka52Ghost,
    Md500Ghost,
    Mi24Ghost,
    Mi28Ghost,
    Mi8Ghost,
    Pah2Ghost,
    Uh1Ghost,
    Ch14Ghost,
    W3AGhost,
    LynxGhost,
    Csh2Ghost,
    Ka85Ghost,

    //Do not place anything after this one. It is used as the last skin, NOT GHOST
    DefaultStore,

}
