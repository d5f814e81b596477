/*
 * Maps each Reward enum value to one cached reward object and links those objects to the current
 * pilot's saved list in Profile.Pilot.Rewards. Lookups go through GetRewardBaseByRewardEnum, and
 * GetCurrentPlayerReward then copies the saved degree onto that shared instance, so every query
 * also changes state that other callers see. PresentReward adds or updates the pilot's entry,
 * calls Profile.SynchronizeWithPlayerPrefs, queues the reward in RewardsToShow and logs an event.
 * ClearRewardsToShow starts a new queue. The list properties filter by the enum's numeric order
 * and move gold variants forward within the tail of the list.
 */
using System;
using System.Collections.Generic;

namespace Assets.Scripts.World.Players.Rewards
{
    public static class RewardHelper
    {
        /// <summary>
        /// Holds one instance per Reward value, created on first request and kept for the rest of
        /// the process. Every lookup of the same value returns the same object, so a DegreeValue
        /// written by GetCurrentPlayerReward is visible to anyone holding that instance.
        /// </summary>
        private static readonly Dictionary<Reward, RewardBase> rewardCacheForGet = new Dictionary<Reward, RewardBase>();

        /// <summary>
        /// Rewards presented since the last ClearRewardsToShow, in the order they were presented.
        /// AddRewardToShow allows at most one entry per UniqueKey.
        /// </summary>
        private static List<RewardBase> rewardsToShow = new List<RewardBase>();

        /// <summary>
        /// Builds a new list on every read from the pilot's saved rewards. It keeps only values
        /// from RewardSniper onward, then sorts the part of the list that starts at the first gold
        /// reward.
        /// </summary>
        public static List<RewardBase> AllGottenRewardsForCurrentPilot
        {
            get
            {
                var rewards = new List<RewardBase>();
                // goldPos is the index in the result list of the first reward in the gold range,
                // or -1 if there is none. counter is the index the next added reward will get,
                // because skipped enum values never reach the list.
                int goldPos = -1;
                int counter = 0;
                // Enum.GetValues returns the members in ascending order of their underlying
                // values, so the list follows the numeric layout of Reward rather than its source
                // order.
                foreach (Reward reward in Enum.GetValues(typeof (Reward)))
                {
                    RewardBase rewardBase = GetCurrentPlayerReward(reward);
                    if (rewardBase != null)
                    {
                        // The cut depends only on numeric order, so moving members within Reward
                        // changes what is listed. Lower values are still looked up, and that
                        // lookup still refreshes their cached DegreeValue.
                        if ((int) reward >= (int) Reward.RewardSniper)
                        {
                            rewards.Add(rewardBase);
                            // Only the first qualifying reward whose value lies between
                            // RewardImmortalGold and RewardVendettaGold inclusive sets goldPos.
                            // Later gold rewards leave it unchanged.
                            if ((goldPos == -1) && ((int) reward >= (int) Reward.RewardImmortalGold) && ((int) reward <= (int) Reward.RewardVendettaGold))
                            {
                                goldPos = counter;
                            }
                            counter++;
                        }
                    }
                }
                if (goldPos != -1)
                {
                    // Only the range from goldPos to the end is sorted. For example, with [Sniper,
                    // Warrior, ImmortalGold, Assasin, AssasinGold], goldPos is 2 and Sort(2, 3, …)
                    // puts both gold entries ahead of Assasin, while indices 0 and 1 stay as they
                    // are.
                    rewards.Sort(goldPos, rewards.Count - goldPos, new SortRewardHelper());
                }
                return rewards;
            }
        }

        /// <summary>
        /// Returns the cached instance for every value from RewardSniper onward, whether or not the
        /// pilot owns it. Each instance's DegreeValue holds whatever was last written to it. A
        /// value in that range with no switch case makes this getter throw.
        /// </summary>
        public static List<RewardBase> AllPossibleRewards
        {
            get
            {
                var result = new List<RewardBase>();
                foreach (Reward reward in Enum.GetValues(typeof(Reward)))
                {
                    if ((int)reward >= (int)Reward.RewardSniper)
                    {
                        result.Add(GetRewardBaseByRewardEnum(reward));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later additions until
        /// ClearRewardsToShow puts a new list in place.
        /// </summary>
        public static List<RewardBase> RewardsToShow
        {
            get
            {
                return rewardsToShow;
            }
        }

        /// <summary>
        /// Replaces the list instead of emptying it, so a reference obtained earlier from
        /// RewardsToShow keeps its old contents.
        /// </summary>
        public static void ClearRewardsToShow()
        {
            rewardsToShow = new List<RewardBase>();
        }

        /// <summary>
        /// Resolves the enum value to its cached instance and then checks the pilot's saved
        /// rewards. This throws ArgumentOutOfRangeException for any value the switch does not
        /// handle.
        /// </summary>
        public static RewardBase GetCurrentPlayerReward(Reward reward)
        {
            RewardBase rewardBase = GetRewardBaseByRewardEnum(reward);
            return GetCurrentPlayerReward(rewardBase);
        }

        /// <summary>
        /// Scans Profile.Pilot.Rewards in order for the first RewardKey equal to UniqueKey. On a
        /// match it writes the stored degree into the passed instance and returns that same
        /// instance. With no match it returns null and leaves DegreeValue untouched, so a stale
        /// degree from an earlier pilot can remain.
        /// </summary>
        public static RewardBase GetCurrentPlayerReward(RewardBase rewardBase)
        {
            foreach (Assets.Scripts.World.Players.PilotData.RewardData rewardData in Profile.Pilot.Rewards)
            {
                if (rewardData.RewardKey == rewardBase.UniqueKey)
                {
                    rewardBase.DegreeValue = rewardData.RewardDegree;
                    return rewardBase;
                }
            }
            return null;
        }

        /// <summary>
        /// Each case creates its concrete class on first use, stores it under its enum value and
        /// returns the stored object on every later call. Callers therefore share and mutate one
        /// instance per reward.
        /// </summary>
        public static RewardBase GetRewardBaseByRewardEnum(Reward reward)
        {
            switch (reward)
            {
                case Reward.AirForceCross:
                    if (!rewardCacheForGet.ContainsKey(Reward.AirForceCross))
                    {
                        rewardCacheForGet.Add(Reward.AirForceCross, new RewardAirForceCross());
                    }
                    return rewardCacheForGet[Reward.AirForceCross];
                case Reward.AirForceMedalOfHonor:
                    if (!rewardCacheForGet.ContainsKey(Reward.AirForceMedalOfHonor))
                    {
                        rewardCacheForGet.Add(Reward.AirForceMedalOfHonor, new RewardAirForceMedalOfHonor());
                    }
                    return rewardCacheForGet[Reward.AirForceMedalOfHonor];
                case Reward.AirmansMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.AirmansMedal))
                    {
                        rewardCacheForGet.Add(Reward.AirmansMedal, new RewardAirmansMedal());
                    }
                    return rewardCacheForGet[Reward.AirmansMedal];
                case Reward.AirMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.AirMedal))
                    {
                        rewardCacheForGet.Add(Reward.AirMedal, new RewardAirMedal());
                    }
                    return rewardCacheForGet[Reward.AirMedal];                    
                case Reward.BronzeStarMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.BronzeStarMedal))
                    {
                        rewardCacheForGet.Add(Reward.BronzeStarMedal, new RewardBronzeStarMedal());
                    }
                    return rewardCacheForGet[Reward.BronzeStarMedal];
                case Reward.DistinguishedFlyingCross:
                    if (!rewardCacheForGet.ContainsKey(Reward.DistinguishedFlyingCross))
                    {
                        rewardCacheForGet.Add(Reward.DistinguishedFlyingCross, new RewardDistinguishedFlyingCross());
                    }
                    return rewardCacheForGet[Reward.DistinguishedFlyingCross];
                case Reward.GoldStarOfHero:
                    if (!rewardCacheForGet.ContainsKey(Reward.GoldStarOfHero))
                    {
                        rewardCacheForGet.Add(Reward.GoldStarOfHero, new RewardGoldStarOfHero());
                    }
                    return rewardCacheForGet[Reward.GoldStarOfHero];
                case Reward.MedalOfCourage:
                    if (!rewardCacheForGet.ContainsKey(Reward.MedalOfCourage))
                    {
                        rewardCacheForGet.Add(Reward.MedalOfCourage, new RewardMedalOfCourage());
                    }
                    return rewardCacheForGet[Reward.MedalOfCourage];
                case Reward.MedalOfHonor:
                    if (!rewardCacheForGet.ContainsKey(Reward.MedalOfHonor))
                    {
                        rewardCacheForGet.Add(Reward.MedalOfHonor, new RewardMedalOfHonor());
                    }
                    return rewardCacheForGet[Reward.MedalOfHonor];
                case Reward.MedalOfOrderForServicesToMotherland:
                    if (!rewardCacheForGet.ContainsKey(Reward.MedalOfOrderForServicesToMotherland))
                    {
                        rewardCacheForGet.Add(Reward.MedalOfOrderForServicesToMotherland, new RewardMedalOfOrderForServicesToMotherland());
                    }
                    return rewardCacheForGet[Reward.MedalOfOrderForServicesToMotherland];
                case Reward.NesterovMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.NesterovMedal))
                    {
                        rewardCacheForGet.Add(Reward.NesterovMedal, new RewardNesterovMedal());
                    }
                    return rewardCacheForGet[Reward.NesterovMedal];
                case Reward.OrderForSpecialServices:
                    if (!rewardCacheForGet.ContainsKey(Reward.OrderForSpecialServices))
                    {
                        rewardCacheForGet.Add(Reward.OrderForSpecialServices, new RewardOrderForSpecialServices());
                    }
                    return rewardCacheForGet[Reward.OrderForSpecialServices];
                case Reward.PurpleHeartMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.PurpleHeartMedal))
                    {
                        rewardCacheForGet.Add(Reward.PurpleHeartMedal, new RewardPurpleHeartMedal());
                    }
                    return rewardCacheForGet[Reward.PurpleHeartMedal];
                case Reward.GoldStarMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.GoldStarMedal))
                    {
                        rewardCacheForGet.Add(Reward.GoldStarMedal, new RewardGoldStarMedal());
                    }
                    return rewardCacheForGet[Reward.GoldStarMedal];
                case Reward.StGeorgeCrossOf1StDegree:
                    if (!rewardCacheForGet.ContainsKey(Reward.StGeorgeCrossOf1StDegree))
                    {
                        rewardCacheForGet.Add(Reward.StGeorgeCrossOf1StDegree, new RewardStGeorgeCrossOf1StDegree());
                    }
                    return rewardCacheForGet[Reward.StGeorgeCrossOf1StDegree];
                case Reward.StGeorgeCrossOf4ThDegree:
                    if (!rewardCacheForGet.ContainsKey(Reward.StGeorgeCrossOf4ThDegree))
                    {
                        rewardCacheForGet.Add(Reward.StGeorgeCrossOf4ThDegree, new RewardStGeorgeCrossOf4ThDegree());
                    }
                    return rewardCacheForGet[Reward.StGeorgeCrossOf4ThDegree];
                case Reward.RewardSniper:
                    if (!rewardCacheForGet.ContainsKey(Reward.RewardSniper))
                    {
                        rewardCacheForGet.Add(Reward.RewardSniper, new RewardSniper());
                    }
                    return rewardCacheForGet[Reward.RewardSniper];
                case Reward.RewardWarrior:
                    if (!rewardCacheForGet.ContainsKey(Reward.RewardWarrior))
                    {
                        rewardCacheForGet.Add(Reward.RewardWarrior, new RewardWarrior());
                    }
                    return rewardCacheForGet[Reward.RewardWarrior];
                case Reward.RewardExperienced:
                    if (!rewardCacheForGet.ContainsKey(Reward.RewardExperienced))
                    {
                        rewardCacheForGet.Add(Reward.RewardExperienced, new RewardExperienced());
                    }
                    return rewardCacheForGet[Reward.RewardExperienced];
                // From this case onward the code keys the cache by the reward parameter rather
                // than the literal. Inside each case the two are equal, so the cache entries are
                // the same.
                case Reward.RewardImmortal:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardImmortal());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardImmortalGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardImmortalGold());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardAssasin:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardAssasin());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardAssasinGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardAssasinGold());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardBulletproof:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardBulletproof());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardBulletproofGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardBulletproofGold());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardHeadhunter:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardHeadhunter());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardHeadhunterGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardHeadhunterGold());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardMassiveKiller:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardMassiveKiller());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardMassiveKillerGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardMassiveKillerGold());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardProdigy:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardProdigy());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardProdigyGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardProdigyGold());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardVendetta:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardVendetta());
                    }
                    return rewardCacheForGet[reward];
                case Reward.RewardVendettaGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardVendettaGold());
                    }
                    return rewardCacheForGet[reward];
                // Values without a case end up here, so a new enum member needs its own case or
                // every lookup of it, including the list properties, throws.
                default:
                    throw new ArgumentOutOfRangeException(reward + " reward is not implemented.");
            }
        }

        /// <summary>
        /// Returns true when the pilot's saved rewards contain the reward's key. As a side effect,
        /// the cached instance's DegreeValue is refreshed from the saved data.
        /// </summary>
        public static bool HasCurrentPilotGotReward(Reward reward)
        {
            RewardBase rewardBase = GetRewardBaseByRewardEnum(reward);
            return HasCurrentPilotGotReward(rewardBase);
        }

        public static bool HasCurrentPilotGotReward(RewardBase reward)
        {
            RewardBase pilotReward = GetCurrentPlayerReward(reward);
            return pilotReward != null ? true : false;
        }

        public static void PresentReward(Reward reward)
        {
            RewardBase rewardBase = GetRewardBaseByRewardEnum(reward);
            PresentReward(rewardBase);
        }

        /// <summary>
        /// The caller sets DegreeValue before this call, because that value is what gets stored.
        /// The update is told not to synchronize because the next step calls
        /// Profile.SynchronizeWithPlayerPrefs itself, so the save call runs once per presentation.
        /// </summary>
        public static void PresentReward(RewardBase reward)
        {
            UpdateRewardDataFromRewardsCollectionOfPilot(reward, false);

            Profile.SynchronizeWithPlayerPrefs(false);

            AddRewardToShow(reward);

            // The event name is the enum member's name, for example "RewardSniper" for
            // Reward.RewardSniper.
            StoreKitBinding.LogEvent(reward.Reward.ToString());
        }

        /// <summary>
        /// Presenting the same reward twice before a clear leaves one queue entry. The entry
        /// already in the list is kept, and the new object is not added.
        /// </summary>
        private static void AddRewardToShow(RewardBase reward)
        {
            var found = false;
            foreach (RewardBase rewardBase in rewardsToShow)
            {
                if (rewardBase.UniqueKey == reward.UniqueKey)
                {
                    found = true;
                }
            }
            if (!found)
            {
                rewardsToShow.Add(reward);
            }
        }

        /// <summary>
        /// Inserts or updates by key. If an entry with a matching RewardKey exists, only its
        /// RewardDegree is overwritten. Otherwise a new RewardData built from UniqueKey and
        /// DegreeValue is appended. For example, a stored degree of 1 with DegreeValue 2 becomes 2,
        /// and the list length does not change.
        /// </summary>
        private static void UpdateRewardDataFromRewardsCollectionOfPilot(RewardBase reward, bool needToSynchronizeWithPlayerPrefs = true)
        {
            var rewardData = new Assets.Scripts.World.Players.PilotData.RewardData(reward.UniqueKey, reward.DegreeValue);
            var isRewardUpdated = false;
            foreach (Assets.Scripts.World.Players.PilotData.RewardData rewardBase in Profile.Pilot.Rewards)
            {
                if (rewardData.RewardKey == rewardBase.RewardKey)
                {
                    rewardBase.RewardDegree = rewardData.RewardDegree;
                    rewardData = rewardBase;
                    isRewardUpdated = true;
                    break;
                }
            }
            if (!isRewardUpdated)
            {
                Profile.Pilot.Rewards.Add(rewardData);
            }

            // The default is true so standalone callers save immediately. PresentReward passes
            // false and makes the call itself.
            if (needToSynchronizeWithPlayerPrefs)
            {
                Profile.SynchronizeWithPlayerPrefs(false);
            }
        }

        /// <summary>
        /// Orders rewards by whether the enum name ends in "Gold". A gold x compared with a
        /// non-gold y sorts first, a non-gold x compared with a gold y sorts last, and two rewards of
        /// the same group compare equal. The sort is not stable, so the order within each group is
        /// not defined.
        /// </summary>
        public class SortRewardHelper : IComparer<RewardBase>
        {
            #region IComparer<RewardBase> Members
            /// <summary>
            /// The test runs on the enum member's name. For example, x=RewardProdigyGold and
            /// y=RewardProdigy returns -1, the reverse returns 1, and RewardProdigy against
            /// RewardVendetta returns 0.
            /// </summary>
            public int Compare(RewardBase x, RewardBase y)
            {
                if (x.Reward.ToString().EndsWith("Gold"))
                {
                    if (y.Reward.ToString().EndsWith("Gold"))
                    {
                        return 0;
                    }
                    return -1;
                }
                return y.Reward.ToString().EndsWith("Gold") ? 1 : 0;
            }
            #endregion
        }
    }
}
