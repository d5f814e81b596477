/*
 * Describes a one-time airfield mission whose progress lives in a single main state object.
 * GetMissionStates creates that state, links its end and failure events to a mission win or loss,
 * and each OnUpdate is passed on to it. Earnings and the respawn-point choice read from the same
 * object, so they depend on GetMissionStates having run first.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public class MissionDescriptionSave : MissionDescriptionBase
{
    private MissionSaveMain mainState;
    private List<MissionStateBase> missionStates;

    public override string FullName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionSaveFullName); }
    }

    public override Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionSosIcon"]; }
    }

    public override string Key
    {
        get { return "SOS"; }
    }

    public override Level Level
    {
        get { return Level.AirField; }
    }

    public override bool OneTimeExperience
    {
        get { return true; }
    }

    public override Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionSosPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionSaveShortName); }
    }

    public override bool UseCastomRespawnPoint
    {
        // Before the main state exists this answers true; after that, the state decides.
        get { return mainState == null || mainState.UseCastomRespawnPoint; }
    }

    public override string Bonus1Label
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionBonusLivesPenalty); }
    }

    public override string Description
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionSave); }
    }

    public override float GetMissionEarning()
    {
        // Stores the first bonus, truncated to an integer, as a side effect. Bonus1Value is
        // current only after this call.
        Bonus1Value = (int) mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float missionExperience = 0.0f;
        // All three difficulty levels give 30000. Any other value keeps the initial 0.
        switch (ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                missionExperience = 30000f;
                break;
            case ComplexityDegree.Normal:
                missionExperience = 30000f;
                break;
            case ComplexityDegree.Hard:
                missionExperience = 30000f;
                break;
        }

        return missionExperience;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // A new list and a new main state are built on each call. The returned array is empty: the
        // main state is kept in this object and advanced by OnUpdate below.
        missionStates = new List<MissionStateBase>();
        GuiManager.Instance.ShowLives(true, false);
        mainState = new MissionSaveMain();
       
        mainState.Init(manager);
        // The handlers are attached after Init, so an event raised inside Init does not reach
        // them.
        mainState.MissionStateEnded += MainMissionEnded;
        mainState.MissionStateFailed += MainMissionFailed;
        missionStates.Add(mainState);
        return new MissionStateBase[0];
    }

    public override Vector3 GetRespawnPoint()
    {
        // The fixed respawn position used by this mission.
        return new Vector3(535f, 100f, -135f);
    }

    public override void OnUpdate()
    {
        // Updates do nothing until GetMissionStates has created the main state.
        if (mainState != null)
        {
            mainState.OnUpdate();
        }
    }

    private void MainMissionEnded(object sender, EventArgs e)
    {
        // Both outcomes hide the save statistics before reporting the result to the base class.
        GuiManager.Instance.HideSaveStatistics();
        OnMissionWin(new EventArgs());
    }

    private void MainMissionFailed(object sender, EventArgs e)
    {
        GuiManager.Instance.HideSaveStatistics();
        OnMissionLose(new EventArgs());
    }
}
