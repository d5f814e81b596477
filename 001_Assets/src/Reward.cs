/// <summary>
/// Every medal and round achievement. The order matters: RewardHelper lists only the values from
/// RewardSniper on, and reads RewardImmortalGold..RewardVendettaGold as the gold range.
/// </summary>
public enum Reward
{
    AirForceCross,
    AirForceMedalOfHonor,
    AirmansMedal,
    AirMedal,
    BronzeStarMedal,
    DistinguishedFlyingCross,
    GoldStarOfHero,
    MedalOfCourage,
    MedalOfHonor,
    MedalOfOrderForServicesToMotherland,
    NesterovMedal,
    OrderForSpecialServices,
    PurpleHeartMedal,
    GoldStarMedal,
    StGeorgeCrossOf1StDegree,
    StGeorgeCrossOf4ThDegree,
    RewardSniper,
    RewardWarrior,
    RewardExperienced,
    RewardImmortal,
    RewardImmortalGold,
    RewardAssasin,
    RewardAssasinGold,
    RewardBulletproof,
    RewardBulletproofGold,
    RewardHeadhunter,
    RewardHeadhunterGold,
    RewardMassiveKiller,
    RewardMassiveKillerGold,
    RewardProdigy,
    RewardProdigyGold,
    RewardVendetta,
    RewardVendettaGold
}
