using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The free-flight training: a fight against bots, each time on a map picked at random (Level).
/// It has no stages of its own; the round's rating gives its experience and silver. It counts as
/// done, and the fight goes on, once the pilot has shot down a rival in it (his helicopter's
/// singleplayer frags rise): the missions after it then open.
/// </summary>
public class MissionDescriptionTrainingFreeFly : MissionDescriptionBase
{
    private int startFrags = -1;

    public override string Description
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionFreeFly); }
    }

    public override string FullName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionFreeFlyFullName); }
    }

    public override Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures[GuiMenuTexture.TextureMissionFreeFlyIcon]; }
    }

    public override string Key
    {
        get { return "FreeFly"; }
    }

    public override Level Level
    {
        get { return LevelHelper.GetNewMap(); }
    }

    public override Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures[GuiMenuTexture.TextureMissionFreeFlyPicture]; }
    }

    public override string ShortName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionFreeFlyShortName); }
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
        startFrags = -1;
        return new MissionStateBase[0];
    }

    public override void OnUpdate()
    {
        int frags = Profile.Pilot.Helicopter.FragsInSingleplayer;
        if (startFrags < 0)
        {
            startFrags = frags;
        }
        else if (frags > startFrags)
        {
            startFrags = int.MaxValue;
            MissionHelper.SetMissionCompleted(Key, ComplexityDegree);
        }
    }
}
