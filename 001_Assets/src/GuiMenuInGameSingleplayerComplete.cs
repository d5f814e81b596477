/*
 * Runs the singleplayer mission-complete screen through static state that the menu's per-frame
 * calls drive. Initialize must be called first: it credits money and experience to the pilot
 * profile, records the rank before and after, decides whether to announce a next mission, and
 * takes over the pending rewards. While rewards remain, OnGui draws the reward presenter and
 * Update only advances its slider. Once HideRewards clears that flag, Update drives a 0-to-1
 * animationProgress, DrawBox splits it across the money and two bonus counters, and the three
 * navigation icons appear. Joystick presses and clicks reach the same navigation handlers.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.World;
using Assets.Scripts.World.Players;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.Rewards;
using static Delegates;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public static class GuiMenuInGameSingleplayerComplete
{
    #region Constants

    private const int BoxLeft = 170;
    private const int BoxTop = 65;

    #endregion

    #region Static Fields

    /// <summary>
    /// Shared 0-to-1 counter that Update advances and DrawBox reads; the value 0 also marks the
    /// frame on which the money-counter sound loop starts.
    /// </summary>
    private static float animationProgress;
    private static string bonus1Label;
    private static int bonus1Value;
    private static string bonus2Label;
    private static int bonus2Value;
    private static int earnedExperience;
    private static int earnedMoney;
    /// <summary>
    /// True while the copied rewards are presented; it pauses the counter animation in Update and
    /// hides the icons in OnGui, and only HideRewards clears it.
    /// </summary>
    private static bool needToShowRewards;
    /// <summary>
    /// Rank after crediting, refreshed by PostFacebookNewRank and compared with oldRank, which
    /// UpdateProfileInfo reads before any money or experience is added.
    /// </summary>
    private static Rank newRank;
    private static Rank oldRank;
    private static List<RewardBase> rewards;

    private static readonly GuiMenuSlider slider = new GuiMenuSlider();

    private static bool succeeded;

    /// <summary>
    /// Joystick focus over the three dialog icons; 0, 1 and 2 match the drawing order in
    /// DrawDialogIcons and the cases in PressedButtonByIndex.
    /// </summary>
    private static int selectedIndex;

    #endregion

    #region Public Methods

    public static void Initialize(int earnedExperienceParam, int earnedMoneyParam, bool succeededParam, string bonus1LabelParam = null, int bonus1ValueParam = 0, string bonus2LabelParam = null, int bonus2ValueParam = 0)
    {
        // The profile is synchronized before UpdateProfileInfo changes money, experience and
        // mission state.
        Profile.SynchronizeWithPlayerPrefsImmediately();
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;

        earnedExperience = earnedExperienceParam;
        earnedMoney = earnedMoneyParam;
        succeeded = succeededParam;
        bonus1Label = bonus1LabelParam;
        bonus1Value = bonus1ValueParam;
        bonus2Label = bonus2LabelParam;
        bonus2Value = bonus2ValueParam;

        // Restarting at 0 makes the next Update start the money-counter loop and DrawBox fill the
        // counters from the beginning.
        animationProgress = 0;

        // Sets oldRank, newRank and newMission, which DrawBox passes on every frame.
        UpdateProfileInfo();

        GameContent.Instance.ShowMissionCompleteDialog();

        // The rewards are copied before the shared list is cleared, so this screen keeps its own
        // list; an empty copy skips the reward presenter.
        rewards = new List<RewardBase>(RewardHelper.RewardsToShow);
        needToShowRewards = (rewards.Count != 0);
        RewardHelper.ClearRewardsToShow();
    }

    public static void OnChooseMissionClick()
    {
        StopMusic();
        GuiMenuInGamePause.OnSingleplayerMissionsClick();
    }

    public static void OnGui()
    {
        GuiMenuCommon.Draw.DrawBorderLine(true);
        GuiMenuCommon.Draw.DrawNavigationLine();
        GuiMenuCommon.Draw.DrawZebra();

        // While the mission video plays, only two icons are shown: back to tournaments and main
        // menu.
        if (MissionDescriptionVideo.IsVideoPlay)
        {
            GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTournamentIcon"], LocalizationManager.ToLocalizedString(LocalizationKey.Tournaments).ToUpper(), GuiMenuInGamePause.OnSingleplayerReturnToTournamentsClick, 0, 2);
            GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnMenuClick, 1, 2);
        }
        else
        {
            DrawBox();

            // Navigation icons stay hidden until HideRewards ends the reward presentation.
            if (needToShowRewards == false)
            {
                DrawDialogIcons();
            }
        }
    }

    public static void OnSingleplayerBuyBonusClick(object[] objects)
    {
        if (objects == null || objects.Length == 0)
        {
            return;
        }

        // objects[0] holds the UpgradeBonus as an int, and the same array is passed on to
        // OnSingleplayerBuyBonusOkClick.
        var upgradeBonus = (UpgradeBonus)((int)objects[0]);
        var price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(upgradeBonus);

        // With enough gold, a confirmation is built from the bonus name, the price and the Silver
        // or Xp description; otherwise control falls through to the not-enough-money message for
        // that price.
        if (Profile.Pilot.Gold >= price)
        {
            var message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToBuyBoostOnOneDayFor), UpgradeBonusHelper.GetNameForUpgradeBonus(upgradeBonus), MoneyHelper.GetFormattedMoneyString(price));
            message += " " + UpgradeBonusHelper.GetNameForUpgradeBonus(upgradeBonus) + " ";
            message += (upgradeBonus == UpgradeBonus.Silver) ? LocalizationManager.ToLocalizedString(LocalizationKey.BoostSilverDescription).ToLower() : LocalizationManager.ToLocalizedString(LocalizationKey.BoostXpDescription).ToLower();

            UpgradeBonusHelper.ShowBuyUpgradeBonusMessage(upgradeBonus, price, OnSingleplayerBuyBonusOkClick, objects, OnSingleplayerBuyBonusCancelClick, null, message);

            return;
        }

        GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, price, false });
    }

    public static void Update()
    {
        if (GuiMenuLoadingLevel.IsShowing == false)
        {
            if (JoystickGameController.IsHasKnowPads)
            {
                GuiMenuJoystick.Update();
                GuiMenuJoystick.JoystickGameControllerPressed(ref selectedIndex, PressedButtonByIndex);
            }
        }

        // While rewards are presented, only the reward slider moves and the counter animation
        // holds its current progress.
        if (needToShowRewards)
        {
            slider.Update();
            return;
        }

        if (animationProgress == 0)
        {
            AudioManager.StartPlayLoop(AudioEvent.MoneyCounter, 0.5f);
        }

        if (animationProgress < 1)
        {
            // Duration in seconds is the total credited amount divided by 10000, so 6000 money
            // plus 4000 bonus takes one second; a zero total gives an infinite float step, and
            // progress is clamped to 1 on that frame.
            var needToShowTotalTime = (earnedMoney + bonus1Value + bonus2Value) / 10000f;
            animationProgress += Time.deltaTime / needToShowTotalTime;
        }

        if (animationProgress >= 1)
        {
            // Once clamped, the loop is stopped, and because animationProgress is no longer 0 it
            // is not started again.
            animationProgress = 1;
            AudioManager.StopPlayLoop(AudioEvent.MoneyCounter);
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Runs the handler of the icon under joystick focus.
    /// </summary>
    private static void PressedButtonByIndex()
    {
        switch (selectedIndex)
        {
            case 0:
                OnMenuClick();
                break;
            case 1:
                OnChooseMissionClick();
                break;
            case 2:
                OnAgainClick();
                break;
        }
    }

    /// <summary>
    /// Runs from UpdateProfileInfo after crediting, which is before Initialize copies
    /// RewardHelper.RewardsToShow.
    /// </summary>
    private static void CheckReward()
    {
        if (RewardAirMedal.NeedToPresent())
        {
            RewardHelper.PresentReward(Reward.AirMedal);
        }
    }

    private static void DrawBox()
    {
        if (needToShowRewards == false)
        {
            // Absolute values keep each amount's share of the total positive, so the counters fill
            // one after another: money, then bonus 1, then bonus 2.
            var total = Mathf.Abs(earnedMoney) + Mathf.Abs(bonus1Value) + Mathf.Abs(bonus2Value);

            // These defaults hold when the mission failed or nothing was earned: money shows full,
            // and each bonus shows full only if it is zero.
            float moneyProgress = 1, bonus1Progress = (bonus1Value == 0) ? 1 : 0, bonus2Progress = (bonus2Value == 0) ? 1 : 0;

            if (succeeded && total > 0)
            {
                if (earnedMoney != 0)
                {
                    // Each counter takes its share of animationProgress: with money 600, bonus1
                    // 300 and bonus2 100, the shares are 0.6, 0.3 and 0.1, so progress 0.3 fills
                    // money to 0.5, and progress 0.75 fills money and brings bonus 1 to (0.75 -
                    // 0.6) / 0.3 = 0.5.
                    moneyProgress = animationProgress / Mathf.Abs((float)earnedMoney / (float)total);

                    if (moneyProgress > 1)
                    {
                        moneyProgress = 1;
                    }
                }

                // A bonus starts only once every earlier counter is exactly 1, which the clamps
                // reach as soon as that counter's share has passed.
                if (bonus1Value != 0 && moneyProgress == 1)
                {
                    bonus1Progress = (animationProgress - Mathf.Abs((float)earnedMoney / (float)total)) / Mathf.Abs((float)bonus1Value / (float)total);

                    if (bonus1Progress > 1)
                    {
                        bonus1Progress = 1;
                    }
                }

                if (bonus2Value != 0 && moneyProgress == 1 && bonus1Progress == 1)
                {
                    bonus2Progress = (animationProgress - Mathf.Abs((float)earnedMoney / (float)total) - Mathf.Abs((float)bonus1Value / (float)total)) / Mathf.Abs((float)bonus2Value / (float)total);
                }
            }

            GuiMenuCommon.Draw.DrawMissionCompleteBox(succeeded, bonus1Label, bonus1Value, bonus1Progress, bonus2Label, bonus2Value, bonus2Progress, earnedMoney, moneyProgress, earnedExperience, oldRank, newRank, newMission);
        }
        else
        {
            // HideRewards is the callback that ends the reward presentation.
            GuiMenuCommon.Draw.DrawPresentReward(rewards, HideRewards, slider);
        }
    }

    private static void DrawDialogIcons()
    {
        var count = 3;
        var iconIndex = 0;

        // With a pad connected, focus above the last of the three icons is pulled back to index 2.
        if (selectedIndex > count - 1 && JoystickGameController.IsHasKnowPads)
        {
            selectedIndex = count - 1;
        }

        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnMenuClick, iconIndex, count, iconIndex == selectedIndex);
        iconIndex++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconCompaign"], LocalizationManager.ToLocalizedString(LocalizationKey.Missions).ToUpper(), OnChooseMissionClick, iconIndex, count, iconIndex == selectedIndex);
        iconIndex++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconRestart"], LocalizationManager.ToLocalizedString(LocalizationKey.Restart).ToUpper(), OnAgainClick, iconIndex, count, iconIndex == selectedIndex);
    }

    private static void HideRewards()
    {
        needToShowRewards = false;
    }

    private static void OnAgainClick()
    {
        StopMusic();
        GuiMenuInGamePause.OnSingleplayerRestartClick();
    }

    private static void OnNextClick()
    {
        StopMusic();
        GuiMenuInGamePause.OnSingleplayerPlayNextClick();
    }

    private static void OnMenuClick()
    {
        StopMusic();
        GuiMenuInGamePause.OnSingleplayerMainMenuClick();
    }

    /// <summary>
    /// Every navigation handler calls this first, so the result music and the money-counter loop
    /// stop before the next screen opens.
    /// </summary>
    private static void StopMusic()
    {
        AudioManager.StopPlayLoop(AudioEvent.MissionFailed);
        AudioManager.StopPlayLoop(AudioEvent.MissionComplete);
        AudioManager.StopPlayLoop(AudioEvent.MoneyCounter);
    }

    private static string newMission = string.Empty;

    private static void UpdateProfileInfo()
    {
        newMission = null;
        // Key of the final entry in the mission list; a win there announces no next mission.
        var lastMission = GuiMenuChooseMission.AllMissions[GuiMenuChooseMission.AllMissions.Count - 1].Key;

        if (succeeded && PlayerFactory.MissionDescription.Key != lastMission
            && PlayerFactory.MissionDescription.Key != new MissionDescriptionTutorial().Key
            && PlayerFactory.MissionDescription.Key != new MissionDescriptionTrainingFreeFly().Key
            && PlayerFactory.MissionDescription.Key != new MissionDescriptionTrainingRings().Key
            && PlayerFactory.MissionDescription.Key != new MissionDescriptionTrainingTargets().Key)
        {
            // Easy completion is read before SetMissionCompleted below records this win, so a next
            // mission is announced only while this mission has not yet been completed at Easy.
            var missionIsNotCompleted = MissionHelper.IsMissionCompleted(PlayerFactory.MissionDescription.Key, ComplexityDegree.Easy) == false;

            if (missionIsNotCompleted)
            {
                newMission = MissionManager.Instance.GetNextMission(PlayerFactory.MissionDescription).ShortName;
            }
        }
        else
        {
            newMission = null;
        }

        if (succeeded)
        {
            MissionHelper.SetMissionCompleted(PlayerFactory.MissionDescription.Key, PlayerFactory.MissionDescription.ComplexityDegree);
        }

        // oldRank must be read before money and experience are added, so that PostFacebookNewRank
        // can detect a rank change and set HasPlayedGoodGame.
        oldRank = Profile.Pilot.Rank;
        // Both bonuses are credited together with earnedMoney through the boost-aware method.
        Profile.Pilot.AddMoneyWithBoost(earnedMoney + bonus1Value + bonus2Value);
        Profile.Pilot.AddExperience(earnedExperience);

        PostFacebookNewRank();
        CheckReward();
    }

    private static void OnSingleplayerBuyBonusOkClick(object[] objects)
    {
        if (objects == null || objects.Length == 0)
        {
            return;
        }

        // The array comes from OnSingleplayerBuyBonusClick through ShowBuyUpgradeBonusMessage;
        // index 1 is read as the price and index 3 as the gold flag, so the array needs at least
        // four elements.
        var upgradeBonus = (UpgradeBonus)((int)objects[0]);
        var price = (int)objects[1];
        var gold = (bool)objects[3];

        UpgradeBonusHelper.BuyUpgradeBonusForOneDay(upgradeBonus, gold);

        // Silver adds price to Money and Xp adds it to Experience; any other bonus adds nothing
        // here.
        if (upgradeBonus == UpgradeBonus.Silver)
        {
            Profile.Pilot.Money += price;
        }

        if (upgradeBonus == UpgradeBonus.Xp)
        {
            Profile.Pilot.Experience += price;
        }

        // Added experience can raise the rank, so newRank is compared again with the oldRank kept
        // from Initialize.
        PostFacebookNewRank();
    }

    private static void OnSingleplayerBuyBonusCancelClick(object[] objects)
    {
    }

    private static void PostFacebookNewRank()
    {
        newRank = Profile.Pilot.Rank;

        if (newRank != oldRank)
        {
            CommonGameObject.Instance.HasPlayedGoodGame = true;
        }
    }

    #endregion
}
