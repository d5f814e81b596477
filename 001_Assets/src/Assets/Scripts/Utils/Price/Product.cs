/*
 * Declares one numeric key space that mixes helicopters, timed boosts, server entries, rewards,
 * gold and silver positions, fuel barrels and a few single settings. Every member has an explicit
 * value, grouped into ranges with gaps, so adding a member anywhere leaves the other members'
 * numbers unchanged.
 */
namespace Assets.Scripts.Utils.Price
{
    public enum Product
    {
        /// <summary>
        /// Helicopters occupy 0 to 20 with no holes.
        /// </summary>
        HelicopterX2 = 0,
		HelicopterUh60 = 1,
		HelicopterUh1 = 2,
		HelicopterRah66 = 3,
		HelicopterPah2 = 4,
		HelicopterMi8 = 5,
		HelicopterMi28 = 6,
		HelicopterMi24 = 7,
		HelicopterKa58 = 8,
		HelicopterKa52 = 9,
		HelicopterKa50 = 10,
		HelicopterAt99 = 11,
		HelicopterAs332 = 12,
		HelicopterAh64 = 13,
		HelicopterAh1W = 14,
		HelicopterMd500 = 15,
		HelicopterCh14 = 16,
		HelicopterW3A = 17,
		HelicopterLynx = 18,
		HelicopterCsh2 = 19,
		HelicopterKa85 = 20,

		/// <summary>
		/// Each boost kind takes three consecutive values, Day, Week and Month, starting at 100
		/// plus three times its position; Radar, the sixth kind, gives 115 to 117.
		/// </summary>
		BootsGestureDay = 100,
		BootsGestureWeek = 101,
		BootsGestureMonth = 102,

		BootsRepairDay = 103,
		BootsRepairWeek = 104,
		BootsRepairMonth = 105,

		BootsShieldDay = 106,
		BootsShieldWeek = 107,
		BootsShieldMonth = 108,

		BootsSilverDay = 109,
		BootsSilverWeek = 110,
		BootsSilverMonth = 111,

		BootsXpDay = 112,
		BootsXpWeek = 113,
		BootsXpMonth = 114,

		BootsRadarDay = 115,
		BootsRadarWeek = 116,
		BootsRadarMonth = 117,

		AmericanServerAddress = 180,
        EuropeServerAddress = 181,
        KoreanServerAddress = 182,
        BadPing=190,

		/// <summary>
		/// Each Gold reward sits seven above its plain form, as Vendetta 202 and VendettaGold 209.
		/// </summary>
		RewardImmortal = 200,
		RewardBulletproof = 201,
		RewardVendetta = 202,
		RewardHeadhunter = 203,
		RewardMassiveKiller = 204,
		RewardAssasin = 205,
		RewardProdigy = 206,
		RewardImmortalGold = 207,
		RewardBulletproofGold = 208,
		RewardVendettaGold = 209,
		RewardHeadhunterGold = 210,
		RewardMassiveKillerGold = 211,
		RewardAssasinGold = 212,
		RewardProdigyGold = 213,
		RewardSniper = 214,
		RewardExperienced = 215,
		RewardWarrior = 216,

        OneGoldPosition = 300,
        TwoGoldPosition = 301,
        ThreeGoldPosition = 302,
        FourGoldPosition = 303,
        FiveGoldPosition = 304,
        SixGoldPosition = 305,

        /// <summary>
        /// Silver positions are fifty above their gold counterparts: TwoGoldPosition 301,
        /// TwoSilverPosition 351.
        /// </summary>
        OneSilverPosition = 350,
        TwoSilverPosition = 351,
        ThreeSilverPosition = 352,
        FourSilverPosition = 353,
        FiveSilverPosition = 354,
        SixSilverPosition = 355,

		UnlockAllContent = 370,
        OnlinePlayersCount = 371,
        HangarObjectVersion=372,

        OneFuelBarrel=400,
        TwoFuelBarrel = 401,
        ThreeFuelBarrel = 402,
        FourFuelBarrel = 403,
        FiveFuelBarrel = 404,
        MaxFuelBarrelLevel = 405,

        CountFuelForRefuel=406,
        SecondForRefuel=407,
        
        NewPilotName=408,

    }
}
