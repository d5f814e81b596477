/*
 * Tracks one round's tallies in static state and turns them into reward decisions. Init must run
 * first each round: it stores the helicopter's level and health and zeroes the counters. AddDeath,
 * AddKill and AddDamage then accumulate events, and CheckReward maps a Reward value to a check
 * that compares the tallies with fixed thresholds. For each of the seven rewards, the plain check
 * excludes the range its gold check covers, so a round can meet at most one tier of each.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    /// <summary>
    /// Rewards
    /// </summary>
    internal static class RoundRewards
    {
        /// <summary>
        /// Used as the level gap for prodigy kills: a kill counts only when the enemy is more than
        /// 3 levels above the player's level.
        /// </summary>
        private const int MassiveKillThreshold = 3;

        private static int level;

        /// <summary>
        /// Health from Init is the unit for the damage thresholds used by the checks.
        /// </summary>
        private static float health;

        private static int countDeath;

        private static int countKill;

        private static int countLeaderKill;

        private static int countProdigyKill;

        private static int countMassiveKill;

        private static int countMassiveKillGold;
        
        private static int countRevenge;

        private static float totalDamage;

        private static int vendettaEnemyId;

        /// <summary>
        /// Set by a death with a known killer and cleared by the next kill, so only the kill right
        /// after such a death can count as revenge.
        /// </summary>
        private static bool isVendetta;

        /// <summary>
        /// Holds at most the two most recent kill times; each new kill is compared against them to
        /// detect three kills within a short span.
        /// </summary>
        private static readonly Queue<float> KillTimers = new Queue<float>();

        /// <summary>
        /// Must run before any Add or Check call, since the counters are static and would otherwise
        /// carry over from the previous round. vendettaEnemyId is left as is, because it is only
        /// read while isVendetta is true.
        /// </summary>
        public static void Init(int heliLevel, float heliHealth)
        {
            level = heliLevel;
            health = heliHealth;

            countDeath = 0;
            countKill = 0;
            countLeaderKill = 0;
            countProdigyKill = 0;
            countMassiveKill = 0;
            countMassiveKillGold = 0;
            countRevenge = 0;
            
            totalDamage = 0;

            isVendetta = false;

            KillTimers.Clear();
        }

        public static void AddDeath(int? enemyId)
        {
            countDeath++;

            // A null killer id leaves any earlier vendetta target in place.
            if (enemyId != null)
            {
                isVendetta = true;
                vendettaEnemyId = enemyId.Value;
            }
        }

        public static void AddKill(bool isLeader, int enemyId, int enemyLevel)
        {
            countKill++;

            if (isLeader)
            {
                countLeaderKill++;
            }

            // With player level 2, an enemy at level 6 gives 4 > 3 and counts, while an enemy at
            // level 5 gives 3 and does not.
            if (enemyLevel - level > MassiveKillThreshold)
            {
                countProdigyKill++;
            }

            if (isVendetta && enemyId == vendettaEnemyId)
            {
                countRevenge++;
                
            }
            // Cleared on every kill, whether or not it hit the revenge target.
            isVendetta = false;

            // The first two kills of a round only fill the queue. From the third kill on, the
            // oldest stored time is removed and compared with now, so each comparison spans three
            // kills. Kills at 0, 3 and 8 seconds give 8 - 0 = 8, which counts as massive but not
            // gold. The queue is not cleared on death.
            if (KillTimers.Count < 2)
            {
                KillTimers.Enqueue(Time.time);
            }
            else
            {
                var top = KillTimers.Dequeue();
                var timer = Time.time;
                KillTimers.Enqueue(timer);
                if (timer - top <= 10)
                {
                    countMassiveKill++;
                }
                if (timer - top <= 5)
                {
                    countMassiveKillGold++;
                }
            }
        }

        public static void AddDamage(float damage)
        {
            totalDamage += damage;
        }

        /// <summary>
        /// Rewards are checked independently against the current tallies; unlisted values return
        /// false.
        /// </summary>
        public static bool CheckReward(Reward rewardType)
        {
            switch (rewardType)
            {
                case Reward.RewardImmortal:
                    return CheckImmortal();
                case Reward.RewardBulletproof:
                    return CheckBulletproof();
                case Reward.RewardVendetta:
                    return CheckVendetta();
                case Reward.RewardHeadhunter:
                    return CheckHeadhunter();
                case Reward.RewardMassiveKiller:
                    return CheckMassiveKiller();
                case Reward.RewardAssasin:
                    return CheckAssasin();
                case Reward.RewardProdigy:
                    return CheckProdigy();
                case Reward.RewardImmortalGold:
                    return CheckImmortal(true);
                case Reward.RewardBulletproofGold:
                    return CheckBulletproof(true);
                case Reward.RewardVendettaGold:
                    return CheckVendetta(true);
                case Reward.RewardHeadhunterGold:
                    return CheckHeadhunter(true);
                case Reward.RewardMassiveKillerGold:
                    return CheckMassiveKiller(true);
                case Reward.RewardAssasinGold:
                    return CheckAssasin(true);
                case Reward.RewardProdigyGold:
                    return CheckProdigy(true);
                default:
                    return false;
            }
        }

        private static bool CheckImmortal(bool isGold = false)
        {
            if (isGold)
            {
                if (countDeath == 0 && totalDamage >= health * 5)
                {
                    return true;
                }
            }
            else
            {
                if (countDeath == 0 && totalDamage >= health * 3 && totalDamage < health * 5)
                {
                    return true;
                }
            }

            return false;
        }
        
        private static bool CheckBulletproof(bool isGold = false)
        {
            // The thresholds scale with deaths: with health 100 and 2 deaths, gold needs at least
            // 1000 damage, and the plain reward needs at least 600 but less than 1000.
            if (isGold)
            {
                if (countDeath > 0 && totalDamage >= health * 5 * countDeath)
                {
                    return true;
                }
            }
            else
            {
                if (countDeath > 0 && totalDamage >= health * 3 * countDeath && totalDamage < health * 5 * countDeath)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool CheckVendetta(bool isGold = false)
        {
            if (isGold)
            {
                if (countRevenge >= 5)
                {
                    return true;
                }
            }
            else
            {
                if (countRevenge >= 3 && countRevenge < 5)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool CheckHeadhunter(bool isGold = false)
        {
            if (isGold)
            {
                if (countLeaderKill >= 5)
                {
                    return true;
                }
            }
            else
            {
                if (countLeaderKill >= 3 && countLeaderKill < 5)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool CheckMassiveKiller(bool isGold = false)
        {
            if (isGold)
            {
                if (countMassiveKillGold > 0)
                {
                    return true;
                }
            }
            else
            {
                // The plain reward needs at least one three-kill span within 10 seconds and none
                // within 5; a single span within 5 seconds gives gold instead.
                if (countMassiveKill > 0 && countMassiveKillGold == 0)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool CheckAssasin(bool isGold = false)
        {
            // Both tiers require no deaths and total damage no greater than the health from Init;
            // 4 to 6 kills give the plain reward, and 7 or more give gold.
            if (isGold)
            {
                if (countDeath == 0 && countKill >= 7 && totalDamage <= health * 1)
                {
                    return true;
                }
            }
            else
            {
                if (countDeath == 0 && countKill >= 4 && totalDamage <= health * 1 && countKill < 7)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool CheckProdigy(bool isGold = false)
        {
            if (isGold)
            {
                if (countProdigyKill >= 7)
                {
                    return true;
                }
            }
            else
            {
                if (countProdigyKill >= 4 && countProdigyKill < 7)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
