using UnityEngine;

//NOTICE: Skins are sorted by rarity - DO NOT change the order
//ID: 0 is reserved for Stock and 5 is reserved for Ghost
//Ghost (5) includes every skin that is NOT for sale - they are special powerups
public enum SkinType
{
    /// <summary>
    /// Stock is 0, so an unassigned SkinType reads as Stock.
    /// </summary>
    Stock,
    Camouflage,
    Individuality,
    Chaos,
    Special,
    Ghost
}
