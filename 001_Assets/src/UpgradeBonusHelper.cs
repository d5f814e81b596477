/*
 * Answers the shop and menu about a pilot's bonuses and carries out purchases, working on
 * Profile.Pilot's list of UpgradeBonusBase entries and its gold. The tiered kinds (Xp, Repair) are
 * bought by degree through BuyUpgradeBonus, with credit for the time left on the bonus being
 * replaced. The other kinds are boosts bought for a day, week or month through
 * BuyUpgradeBonusForPeriod. Every lookup of a pilot's bonus goes through GetUpgradeBonus, which
 * renews an expired boost when its auto-buy period is stored in player prefs, so even reading
 * methods can spend gold, change the list and report a purchase. The icon index methods walk a
 * cached list of every kind and degree in enum order and skip the entries that NeedToDrawIcon
 * hides.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;

public static class UpgradeBonusHelper
{
    /// <summary>
    /// Built on the first use of AllPossibleUpgradeBonuses and reused after that, since nothing
    /// here clears it; its entries have no install time and serve only as templates.
    /// </summary>
    private static List<UpgradeBonusBase> allPossibleUpgradeBonuses = null;

    /// <summary>
    /// The periods a boost is sold for, in days.
    /// </summary>
    private const int OneDay = 1;
    private const int OneWeek = 7;
    /// <summary>
    /// A month is counted as a fixed 30 days.
    /// </summary>
    private const int OneMonth = 30;

    /// <summary>
    /// Per pilot and kind: the days bought again when the boost runs out; missing or 0 is off.
    /// </summary>
    private const string KeyAutoBuyPeriod = "UpgradeBonusAutoBuyPeriod_";

    public static List<UpgradeBonusBase> AllPossibleUpgradeBonuses
    {
        get
        {
            if (allPossibleUpgradeBonuses == null)
            {
                allPossibleUpgradeBonuses = GetAllPossibleUpgradeBonuses();
            }
            return allPossibleUpgradeBonuses;
        }
    }

    /// <summary>
    /// Builds a throwaway instance only to read its text; for the boost kinds the degree is
    /// ignored.
    /// </summary>
    public static string GetDescriptionForUpgradeBonus(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        return UpgradeBonusBase.GetInstance(upgradeBonus, upgradeBonusDegree).Description;
    }

    public static string GetNameForUpgradeBonus(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        return UpgradeBonusBase.GetInstance(upgradeBonus, upgradeBonusDegree).Name;
    }

    public static UnityEngine.Texture GetIconForUpgradeBonus(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        return UpgradeBonusBase.GetInstance(upgradeBonus, upgradeBonusDegree).Texture;
    }

    /// <summary>
    /// Starts from the full price of the chosen degree and subtracts the gold worth of the time
    /// still left on the running bonus of the same kind, whatever its degree. Example: Repair
    /// Second (30 gold, 24 hours) with 12 hours left is worth 30 × 0.5 = 15, so Repair Third at 40
    /// costs 25. The credit is truncated to whole gold. GetUpgradeBonus may first renew an expired
    /// auto-buy boost.
    /// </summary>
    public static int GetPriceInGoldForUpgradeBonus(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        int price = UpgradeBonusBase.GetInstance(upgradeBonus, upgradeBonusDegree).PriceInGold;

        var upgradeBonusBase = GetUpgradeBonus(upgradeBonus);
        if (upgradeBonusBase != null && upgradeBonusBase.IsInstalled)
        {
            int currentPrice = upgradeBonusBase.PriceInGold;
            float percentUsedFromCurrentlyInstalledUpgradeBonus = (float)upgradeBonusBase.SecondsLeft / upgradeBonusBase.DurationInSeconds;
            int priceFromCurrentlyInstalledUpgradeBonus = (int)(currentPrice * percentUsedFromCurrentlyInstalledUpgradeBonus);
            price -= priceFromCurrentlyInstalledUpgradeBonus;
        }

        return price;
    }

    /// <summary>
    /// Gives the position of the kind and degree among the drawn icons by counting the drawn
    /// entries before it in AllPossibleUpgradeBonuses. A hidden entry is still found, and then gets
    /// the index of the next drawn one. If no entry matches, the total number of drawn icons is
    /// returned.
    /// </summary>
    public static int GetIndexForUpgradeBonus(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        int curIndex = 0;

        foreach (var bonus in AllPossibleUpgradeBonuses)
        {
            if (upgradeBonus == bonus.UpgradeBonus && upgradeBonusDegree == bonus.Degree)
            {
                return curIndex;
            }

            if (NeedToDrawIcon(bonus.UpgradeBonus, bonus.Degree))
            {
                curIndex++;
            }
        }

        return curIndex;
    }

    /// <summary>
    /// Works the other way round from GetIndexForUpgradeBonus, over drawn entries only, and returns
    /// null when the index is negative or not below GetNumberOfIcons. Each candidate rescans the
    /// list, and each NeedToDrawIcon call may go through GetUpgradeBonus.
    /// </summary>
    public static UpgradeBonusBase GetUpgradeBonusForIndex(int index)
    {
        UpgradeBonusBase result = null;

        foreach (var bonus in AllPossibleUpgradeBonuses)
        {
            if (NeedToDrawIcon(bonus.UpgradeBonus, bonus.Degree) && index == GetIndexForUpgradeBonus(bonus.UpgradeBonus, bonus.Degree))
            {
                result = bonus;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Counts the entries that NeedToDrawIcon keeps, so the count changes with the degrees the
    /// pilot has running.
    /// </summary>
    public static int GetNumberOfIcons()
    {
        int numOfIcons = 0;

        foreach (var bonus in AllPossibleUpgradeBonuses)
        {
            if (NeedToDrawIcon(bonus.UpgradeBonus, bonus.Degree))
            {
                numOfIcons++;
            }
        }

        return numOfIcons;
    }

    /// <summary>
    /// Spends gold only when it covers the credited price from GetPriceInGoldForUpgradeBonus. The
    /// new bonus runs its full duration from now and takes the place of the first entry of its
    /// kind, even one of another degree.
    /// </summary>
    public static void BuyUpgradeBonus(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        int price = GetPriceInGoldForUpgradeBonus(upgradeBonus, upgradeBonusDegree);

        if (Profile.Pilot.Gold >= price)
        {
            UpgradeBonusBase upgradeBonusWhichPlayerCurrentlyHas = GetUpgradeBonus(upgradeBonus);
            if (upgradeBonusWhichPlayerCurrentlyHas == null)
            {
                Profile.Pilot.UpgradeBonuses.Add(UpgradeBonusBase.GetInstance(
                    upgradeBonus,
                    upgradeBonusDegree,
                    DateTime.UtcNow));
            }
            else
            {
                // Removes only the entry that GetUpgradeBonus returned; the new one is appended at
                // the end of the list.
                Profile.Pilot.UpgradeBonuses.Remove(upgradeBonusWhichPlayerCurrentlyHas);
                Profile.Pilot.UpgradeBonuses.Add(UpgradeBonusBase.GetInstance(
                    upgradeBonus,
                    upgradeBonusDegree,
                    DateTime.UtcNow));
            }

            Profile.Pilot.Gold -= price;
        }
    }

    /// <summary>
    /// Returns the first entry of the kind, whatever its degree or expiry; one that has run out
    /// with auto-buy on is bought again first.
    /// </summary>
    private static UpgradeBonusBase GetUpgradeBonus(UpgradeBonus upgradeBonus)
    {
        UpgradeBonusBase result = null;
        foreach (UpgradeBonusBase bonus in Profile.Pilot.UpgradeBonuses)
        {
            if (bonus.UpgradeBonus == upgradeBonus)
            {
                result = bonus;
                break;
            }
        }

        // The first lookup may hold an expired entry. After a renewal that entry is gone from the
        // list, so the kind is looked up again. Without auto-buy, or with too little gold, the
        // expired entry itself is returned.
        if (result != null && !result.IsInstalled)
        {
            RenewIfAutoBuy(result);
            result = Profile.Pilot.UpgradeBonuses.Find(bonus => bonus.UpgradeBonus == upgradeBonus);
        }
        return result;
    }

    /// <summary>
    /// True only for an exact degree match that is still running.
    /// </summary>
    public static bool IsUpgradeBonusInstalled(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        UpgradeBonusBase upgradeBonusWhichPlayerCurrentlyHas = GetUpgradeBonus(upgradeBonus);
        if (upgradeBonusWhichPlayerCurrentlyHas != null &&
            upgradeBonusWhichPlayerCurrentlyHas.Degree == upgradeBonusDegree &&
            upgradeBonusWhichPlayerCurrentlyHas.IsInstalled)
        {
            return true;
        }

        return false;
    }

    public static bool IsUpgradeBonusInstalled(UpgradeBonus upgradeBonus)
    {
        UpgradeBonusBase upgradeBonusWhichPlayerCurrentlyHas = GetUpgradeBonus(upgradeBonus);
        if (upgradeBonusWhichPlayerCurrentlyHas != null &&
            upgradeBonusWhichPlayerCurrentlyHas.IsInstalled)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the bonus's Value while it runs, else 0; for Xp and Repair that is a whole percent
    /// such as 20, not 0.2.
    /// </summary>
    public static float GetValueForUpgradeBonus(UpgradeBonus upgradeBonus)
    {
        float value = 0;

        UpgradeBonusBase upgradeBonusWhichPlayerCurrentlyHas = GetUpgradeBonus(upgradeBonus);
        if (upgradeBonusWhichPlayerCurrentlyHas != null &&
            upgradeBonusWhichPlayerCurrentlyHas.IsInstalled)
        {
            value = upgradeBonusWhichPlayerCurrentlyHas.Value;
        }

        return value;
    }

    /// <summary>
    /// None when nothing of the kind is running; NeedToDrawIcon compares against this.
    /// </summary>
    public static UpgradeBonusDegree GetDegreeForUpgradeBonus(UpgradeBonus upgradeBonus)
    {
        UpgradeBonusDegree degree = UpgradeBonusDegree.None;

        UpgradeBonusBase upgradeBonusWhichPlayerCurrentlyHas = GetUpgradeBonus(upgradeBonus);
        if (upgradeBonusWhichPlayerCurrentlyHas != null &&
            upgradeBonusWhichPlayerCurrentlyHas.IsInstalled)
        {
            degree = upgradeBonusWhichPlayerCurrentlyHas.Degree;
        }

        return degree;
    }

    /// <summary>
    /// Stays 0 unless the running bonus has exactly this degree.
    /// </summary>
    public static int GetSecondsLeftForUpgradeBonusInstalled(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        int secondsLeft = 0;

        UpgradeBonusBase upgradeBonusWhichPlayerCurrentlyHas = GetUpgradeBonus(upgradeBonus);
        if (upgradeBonusWhichPlayerCurrentlyHas != null &&
            upgradeBonusWhichPlayerCurrentlyHas.Degree == upgradeBonusDegree &&
            upgradeBonusWhichPlayerCurrentlyHas.IsInstalled)
        {
            secondsLeft = upgradeBonusWhichPlayerCurrentlyHas.SecondsLeft;
        }

        return secondsLeft;
    }

    public static int GetSecondsLeftForUpgradeBonusInstalled(UpgradeBonus upgradeBonus)
    {
        int secondsLeft = 0;

        UpgradeBonusBase upgradeBonusWhichPlayerCurrentlyHas = GetUpgradeBonus(upgradeBonus);
        if (upgradeBonusWhichPlayerCurrentlyHas != null &&
            upgradeBonusWhichPlayerCurrentlyHas.IsInstalled)
        {
            secondsLeft = upgradeBonusWhichPlayerCurrentlyHas.SecondsLeft;
        }

        return secondsLeft;
    }

    /// <summary>
    /// Enum.GetValues returns the kinds in ascending numeric order. A tiered kind adds First,
    /// Second and Third, and any other kind adds one entry with None. A kind without a case in
    /// CanHaveDegree or GetInstance makes this throw.
    /// </summary>
    public static List<UpgradeBonusBase> GetAllPossibleUpgradeBonuses()
    {
        List<UpgradeBonusBase> allPossibleUpgradeBonuses = new List<UpgradeBonusBase>();
        foreach (UpgradeBonus upgradeBonus in Enum.GetValues(typeof(UpgradeBonus)))
        {
            if (!CanHaveDegree(upgradeBonus))
            {
                allPossibleUpgradeBonuses.Add(UpgradeBonusBase.GetInstance(
                    upgradeBonus,
                    UpgradeBonusDegree.None));
            }
            else
            {
                allPossibleUpgradeBonuses.Add(UpgradeBonusBase.GetInstance(
                   upgradeBonus,
                   UpgradeBonusDegree.First));

                allPossibleUpgradeBonuses.Add(UpgradeBonusBase.GetInstance(
                  upgradeBonus,
                  UpgradeBonusDegree.Second));

                allPossibleUpgradeBonuses.Add(UpgradeBonusBase.GetInstance(
                  upgradeBonus,
                  UpgradeBonusDegree.Third));
            }
        }
        return allPossibleUpgradeBonuses;
    }

    /// <summary>
    /// Throws for unlisted kinds. Xp and Repair have tiers; the kinds sold only by period
    /// (UpgradeBonusBoost) have none.
    /// </summary>
    public static bool CanHaveDegree(UpgradeBonus upgradeBonus)
    {
        switch (upgradeBonus)
        {
            case UpgradeBonus.Xp:
                return true;
            case UpgradeBonus.Repair:
                return true;
            case UpgradeBonus.Shield:
            case UpgradeBonus.Gesture:
            case UpgradeBonus.Silver:
            case UpgradeBonus.Radar:
                return false;
        }

        throw new NotImplementedException("CanHaveDegree has no " + upgradeBonus);
    }

    /// <summary>
    /// Boost kinds show one icon, the entry with None. A tiered kind hides every degree that
    /// compares below its running degree, and compares against None when nothing runs. This reads
    /// the pilot's bonus, so it can trigger an auto-buy renewal.
    /// </summary>
    public static bool NeedToDrawIcon(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        if (!CanHaveDegree(upgradeBonus))
        {
            return upgradeBonusDegree == UpgradeBonusDegree.None;
        }

        UpgradeBonusDegree currentDegree = GetDegreeForUpgradeBonus(upgradeBonus);

        return upgradeBonusDegree >= currentDegree;
    }

    /// <summary>
    /// Texts, icon and prices of a boost kind are read from a new instance with the given period
    /// and no install time.
    /// </summary>
    public static string GetNameForUpgradeBonus(UpgradeBonus upgradeBonus)
    {
        return new UpgradeBonusBoost(upgradeBonus, OneDay).Name;
    }

    public static string GetDescriptionForUpgradeBonus(UpgradeBonus upgradeBonus)
    {
        return new UpgradeBonusBoost(upgradeBonus, OneDay).Description;
    }

    public static UnityEngine.Texture GetIconForUpgradeBonus(UpgradeBonus upgradeBonus)
    {
        return new UpgradeBonusBoost(upgradeBonus, OneDay).Texture;
    }

    public static int GetPriceInGoldForUpgradeBonusForOneDay(UpgradeBonus upgradeBonus)
    {
        return new UpgradeBonusBoost(upgradeBonus, OneDay).PriceInGold;
    }

    public static int GetPriceInGoldForUpgradeBonusForOneWeek(UpgradeBonus upgradeBonus)
    {
        return new UpgradeBonusBoost(upgradeBonus, OneWeek).PriceInGold;
    }

    public static int GetPriceInGoldForUpgradeBonusForOneMonth(UpgradeBonus upgradeBonus)
    {
        return new UpgradeBonusBoost(upgradeBonus, OneMonth).PriceInGold;
    }

    /// <summary>
    /// The three public buy methods differ only in the period they pass; autoBuy stores that same
    /// period for renewals.
    /// </summary>
    public static void BuyUpgradeBonusForOneDay(UpgradeBonus upgradeBonus, bool autoBuy)
    {
        BuyUpgradeBonusForPeriod(upgradeBonus, OneDay, autoBuy);
    }

    public static void BuyUpgradeBonusForOneWeek(UpgradeBonus upgradeBonus, bool autoBuy)
    {
        BuyUpgradeBonusForPeriod(upgradeBonus, OneWeek, autoBuy);
    }

    public static void BuyUpgradeBonusForOneMonth(UpgradeBonus upgradeBonus, bool autoBuy)
    {
        BuyUpgradeBonusForPeriod(upgradeBonus, OneMonth, autoBuy);
    }

    /// <summary>
    /// The days bought again each time the boost runs out; 0 when auto-buy is off.
    /// </summary>
    public static int GetAutoBuyPeriod(UpgradeBonus upgradeBonus)
    {
        // Reads the key for the current pilot, so another pilot's setting is not seen; gives 0
        // when the key is missing.
        return PlayerPrefsHelper.GetInt(GetKeyForAutoBuyPeriod(upgradeBonus), 0);
    }

    /// <summary>
    /// Asks the player to confirm buying the boost for the price: message, or when it is empty
    /// "Do you really want to buy (name) for (price)?". Ok calls onOk with the parameters and, after
    /// them, whether the boost is to be renewed automatically: false, as the confirmation window
    /// has only Ok and Cancel. Cancel calls onCancel with cancelParameters.
    /// </summary>
    public static void ShowBuyUpgradeBonusMessage(UpgradeBonus upgradeBonus, int price, Delegates.DelegateWithManyParameters onOk, object[] parameters, Delegates.DelegateWithManyParameters onCancel, object[] cancelParameters, string message)
    {
        if (string.IsNullOrEmpty(message))
        {
            message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToBuyFor), GetNameForUpgradeBonus(upgradeBonus), MoneyHelper.GetFormattedMoneyString(price));
        }

        // Copied when the alert is set up, so later changes to parameters do not reach onOk. A
        // null array becomes empty, and parameters {a, b} reach onOk as {a, b, false}.
        var okParameters = new List<object>(parameters ?? new object[0]);
        okParameters.Add(false);
        AlertHelper.AddAlert(
            LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
            message,
            true,
            delegate { if (onOk != null) onOk(okParameters.ToArray()); },
            null,
            delegate { if (onCancel != null) onCancel(cancelParameters); });
    }

    /// <summary>
    /// Asks whether to turn off the automatic renewal of the boost; Ok turns it off.
    /// </summary>
    public static void ShowTurnOffAutoBuyUpgradeBonusMessage(UpgradeBonus upgradeBonus)
    {
        // The key is built inside the Ok delegate, so it uses the pilot that is current when Ok is
        // pressed; 0 is what GetAutoBuyPeriod reads as off.
        string message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToTurnOffBoostAutoRenew), GetNameForUpgradeBonus(upgradeBonus));
        AlertHelper.AddAlert(
            LocalizationManager.ToLocalizedString(LocalizationKey.AutoRenew),
            message,
            true,
            delegate { PlayerPrefsHelper.SetInt(GetKeyForAutoBuyPeriod(upgradeBonus), 0); });
    }

    /// <summary>
    /// Does nothing when gold is short. The boost replaces any entry of its kind and runs the whole
    /// period from now; with autoBuy the same period is bought again when it runs out, else
    /// auto-buy of the kind is turned off. The purchase is logged on the backend (kept in a file
    /// until the backend has it).
    /// </summary>
    private static void BuyUpgradeBonusForPeriod(UpgradeBonus upgradeBonus, int periodInDays, bool autoBuy)
    {
        // Built before the gold check so that the same PriceInGold is both checked and charged.
        // Its install time is now, so a renewal starts a fresh period rather than continuing from
        // the expiry.
        var boost = new UpgradeBonusBoost(upgradeBonus, periodInDays, DateTime.UtcNow);
        if (Profile.Pilot.Gold >= boost.PriceInGold)
        {
            // Removes every entry of the kind, tiered ones included, so only the new boost remains
            // for it.
            Profile.Pilot.UpgradeBonuses.RemoveAll(bonus => bonus.UpgradeBonus == upgradeBonus);
            Profile.Pilot.UpgradeBonuses.Add(boost);
            Profile.Pilot.Gold -= boost.PriceInGold;
            // Stored per pilot name and kind. The profile is then synchronized with player prefs
            // after the list, the gold and the key have all changed.
            PlayerPrefsHelper.SetInt(GetKeyForAutoBuyPeriod(upgradeBonus), autoBuy ? periodInDays : 0);
            Profile.SynchronizeWithPlayerPrefs();
            // The item id is the kind's enum name followed by the days; for example, Shield for 7
            // days gives "Shield_7".
            NetworkManager.SaveInGamePurchaseInfo(string.Format("{0}_{1}", upgradeBonus, periodInDays), boost.PriceInGold, autoBuy, true);
        }
    }

    /// <summary>
    /// A boost that has run out is bought again for its auto-buy period, as long as the gold lasts.
    /// </summary>
    private static void RenewIfAutoBuy(UpgradeBonusBase upgradeBonus)
    {
        // Renewal happens only when a lookup reaches an expired entry, so the time between expiry
        // and that lookup is not covered. Passing true keeps auto-buy on for the next period.
        int periodInDays = GetAutoBuyPeriod(upgradeBonus.UpgradeBonus);
        if (!upgradeBonus.IsInstalled && periodInDays > 0)
        {
            BuyUpgradeBonusForPeriod(upgradeBonus.UpgradeBonus, periodInDays, true);
        }
    }

    private static string GetKeyForAutoBuyPeriod(UpgradeBonus upgradeBonus)
    {
        // Example: pilot Ace and a kind whose value is 2 give "UpgradeBonusAutoBuyPeriod_Ace_2".
        // The key uses the kind's number, not its name, so renumbering the enum orphans stored
        // settings.
        return KeyAutoBuyPeriod + Profile.Pilot.Name + "_" + (int)upgradeBonus;
    }
}
