/*
 * Gives MissionManager.Init the tutorial's two lesson states and gives the menus its localized
 * texts, textures and fixed map. Winning comes only from MissionManager reaching the end of those
 * states, because nothing here tracks progress.
 */
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The control tutorial: its lessons, strafing left and right and then evading bullets and
/// rockets, run one after another on the air field; it earns nothing.
/// </summary>
public partial class MissionDescriptionTutorial : MissionDescriptionBase
{
    public override string Description
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionTutorial); }
    }

    public override string FullName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTutorialFullName); }
    }

    public override Texture Icon
    {
        // The icon and picture reuse the learning mission's textures.
        get { return GuiMenuManager.Instance.MainMenuTextures[GuiMenuTexture.TextureMissionLearningIcon]; }
    }

    public override string Key
    {
        get { return "Tutorial"; }
    }

    public override Level Level
    {
        get { return Level.AirField; }
    }

    public override Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures[GuiMenuTexture.TextureMissionLearningPicture]; }
    }

    public override string ShortName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTutorialShortName); }
    }

    public override float GetMissionEarning()
    {
        return 0f;
    }

    public override float GetMissionExperience()
    {
        return 0f;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // Order matters: MissionManager starts each state when the one before ends, so evasion
        // follows left-right and the win follows evasion. Each call builds new instances, so Init
        // subscribes only to fresh states.
        return new MissionStateBase[] { new MissionTutorialLeftRight(), new MissionTutorialEvasion() };
    }

    /// <summary>
    /// Empty, unlike free flight, which polls frags here to mark itself completed.
    /// </summary>
    public override void OnUpdate()
    {
    }
}
