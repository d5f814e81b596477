using System;
using UnityEngine;

/// <summary>
/// The one stage of the rescue mission "SOS" (MissionDescriptionSave drives it): the staff of the
/// attacked factory wait there; the player's helicopter takes them aboard, a few at a time, by coming
/// down beside the factory, and sets them down at the safe place by coming down there. The player
/// has three lives, one gone each time his helicopter is shot down, and comes back at the
/// description's point. The stage ends once all the staff are safe and fails when no life is left.
/// Earning: so much per person saved; the lives penalty (Bonus1) is apart from it.
/// </summary>
public class MissionSaveMain : MissionStateBase
{
    public const int StaffCount = 12;
    public const int Seats = 4;
    public const int StartLives = 3;
    public const float EarningPerPerson = 1000f;
    public const float PenaltyPerLife = 2000f;

    /// <summary>
    /// How near (along the ground) and how low over a place the helicopter must come down.
    /// </summary>
    public const float LandingRadius = 40f;
    public const float LandingHeight = 15f;

    public static readonly Vector3 FactoryPosition = new Vector3(-420f, 0f, 310f);
    public static readonly Vector3 SafePlacePosition = new Vector3(535f, 0f, -135f);

    private bool isShotDown;
    private bool isOver;

    public int Lives { get; private set; }

    public int Waiting { get; private set; }

    public int Aboard { get; private set; }

    public int Saved { get; private set; }

    public bool UseCastomRespawnPoint
    {
        get { return true; }
    }

    public override void Init(MissionManager manager)
    {
        base.Init(manager);
        Lives = StartLives;
        Waiting = StaffCount;
        GuiManager.Instance.SetLivesText(Lives.ToString());
        GuiManager.Instance.ShowSaveStatistics(Saved, StaffCount);
    }

    public override void OnUpdate()
    {
        Helicopter helicopter = Helicopter.MineHelicopter;
        if (isOver || helicopter == null)
            return;

        if (helicopter.IsRespawnQueued != isShotDown)
        {
            isShotDown = helicopter.IsRespawnQueued;
            if (isShotDown)
            {
                Lives--;
                GuiManager.Instance.SetLivesText(Lives.ToString());
                if (Lives <= 0)
                {
                    isOver = true;
                    OnMissionStateFailed(new EventArgs());
                    return;
                }
            }
        }
        if (isShotDown)
            return;

        Vector3 position = helicopter.transform.position;
        if (Waiting > 0 && Aboard < Seats && IsDownAt(position, FactoryPosition))
        {
            int boarding = Mathf.Min(Waiting, Seats - Aboard);
            Waiting -= boarding;
            Aboard += boarding;
        }
        else if (Aboard > 0 && IsDownAt(position, SafePlacePosition))
        {
            Saved += Aboard;
            Aboard = 0;
            GuiManager.Instance.ShowSaveStatistics(Saved, StaffCount);
            if (Saved >= StaffCount)
            {
                isOver = true;
                OnMissionStateEnded(new EventArgs());
            }
        }
    }

    /// <summary>
    /// The lives penalty: a negative sum for each life lost.
    /// </summary>
    public float GetMissionBonus1()
    {
        return -PenaltyPerLife * (StartLives - Lives);
    }

    public float GetMissionEarning()
    {
        return EarningPerPerson * Saved;
    }

    private static bool IsDownAt(Vector3 position, Vector3 place)
    {
        Vector3 offset = position - place;
        offset.y = 0f;
        return position.y - place.y <= LandingHeight && offset.magnitude <= LandingRadius;
    }
}
