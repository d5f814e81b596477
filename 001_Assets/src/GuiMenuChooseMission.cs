using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Menu;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The screen that offers the single-player missions. AllMissions lists them in the order they
/// unlock: each one opens when the one before it is done (Player.MissionHelper); the first two are
/// trainings, open from the start. The learning mission is not in the list. The screen shows the
/// missions' icons; the chosen one's name, description, picture and complexity degrees (a degree
/// not open yet shows a lock); PLAY starts it at the chosen degree.
/// </summary>
public static class GuiMenuChooseMission
{
    public static readonly List<MissionDescriptionBase> AllMissions = new List<MissionDescriptionBase> { new MissionDescriptionTutorial(), new MissionDescriptionTrainingFreeFly(), new MissionDescriptionSave() };

    private const int TrainingsCount = 2;

    private static readonly LocalizationKey[] ComplexityLabels = { LocalizationKey.Easy, LocalizationKey.Normal, LocalizationKey.Hard };

    private static readonly string[] ComplexityIcons = { GuiMenuTexture.TextureEasy, GuiMenuTexture.TextureNormal, GuiMenuTexture.TextureHard };

    private static int selectedMission;

    public static void OnGui()
    {
        MissionDescriptionBase mission = AllMissions[selectedMission];
        GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), GuiMenuCommon.Click.OnBackClick, null);
        GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.Missions), LocalizationManager.ToLocalizedString(LocalizationKey.SelectMission));
        GuiMenuCommon.Draw.DrawMainWindowSmall(mission.FullName);
        GuiMenuCommon.Draw.DrawDescriptionAtWindowSmall(mission.Description);
        GuiMenuCommon.Draw.DrawMissionImageAtWindowSmall(mission.Picture);

        var degrees = (ComplexityDegree[])Enum.GetValues(typeof(ComplexityDegree));
        for (int i = 0; i < degrees.Length; i++)
        {
            bool canPlay = Player.CurrentPilot.CanPlayMission(mission.Key, degrees[i]);
            Texture icon = GuiMenuManager.Instance.MainMenuTextures[canPlay ? ComplexityIcons[i] : GuiMenuTexture.TextureMissionLock];
            GuiMenuCommon.Draw.DrawComplexityIconAtWindowSmall(icon, LocalizationManager.ToLocalizedString(ComplexityLabels[i]), OnComplexityClick, new object[] { degrees[i] }, i,
                mission.ComplexityDegree == degrees[i], canPlay, canPlay ? 1f : 0.5f, Player.CurrentPilot.IsMissionCompleted(mission.Key, degrees[i]));
        }

        GuiMenuCommon.Draw.DrawRightButtonOnMainWindowSmall(OnPlayClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Play),
            Player.CurrentPilot.CanPlayMission(mission.Key, mission.ComplexityDegree));

        for (int i = 0; i < AllMissions.Count; i++)
        {
            bool isOpen = Player.CurrentPilot.CanPlayMission(AllMissions[i].Key, ComplexityDegree.Easy);
            GuiMenuCommon.Draw.DrawIcon(AllMissions[i].Icon, AllMissions[i].ShortName.ToUpper(), OnMissionClick, new object[] { i }, i, AllMissions.Count, i == selectedMission,
                opacity: isOpen ? 1f : 0.5f);
        }
    }

    /// <summary>
    /// A mission chosen at a degree not open yet is set to Easy, the degree that opens first.
    /// </summary>
    private static void OnMissionClick(object[] parameters)
    {
        selectedMission = (int)parameters[0];
        MissionDescriptionBase mission = AllMissions[selectedMission];
        if (!Player.CurrentPilot.CanPlayMission(mission.Key, mission.ComplexityDegree))
        {
            mission.ComplexityDegree = ComplexityDegree.Easy;
        }
    }

    private static void OnComplexityClick(object[] parameters)
    {
        AllMissions[selectedMission].ComplexityDegree = (ComplexityDegree)parameters[0];
    }

    private static void OnPlayClick(object[] parameters)
    {
        if (selectedMission < TrainingsCount)
        {
            PlayerFactory.LoadTraining(AllMissions[selectedMission]);
        }
        else
        {
            PlayerFactory.LoadMission(AllMissions[selectedMission], GameType.Mission);
        }
    }
}
