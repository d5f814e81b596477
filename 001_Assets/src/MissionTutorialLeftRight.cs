/*
 * A tutorial step that locks every control axis of the player's helicopter except the horizontal
 * one. It ends once the horizontal axis has been held beyond 0.7 on each side for 2.5 s in total,
 * then unlocks all axes and raises the state-ended event.
 */
using System;
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

public class MissionTutorialLeftRight : MissionStateBase
{
    private const float AxisTtreshold = 0.7f;
    private const float TimeTtreshold = 2.5f;

    private bool _isCurrentMission;

    /// <summary>
    /// _isLeft collects time at X &gt;= 0.7 and _isRight at X &lt;= -0.7. The time need not be
    /// continuous: five pushes of 0.5 s reach 2.5.
    /// </summary>
    private float _isLeft;
    private float _isRight;

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        GuiManager.Instance.ShowLearningMessage(LearningMessageType.TutorialStrafe);

        _isCurrentMission = true;

        PlayerFactory.GetMineHelicopter().ControlAxis.LockAllAxes(true);
        PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAxis(HelicopterControlAxis.AxisLock.HorizontalAxis);
    }

    public override void OnUpdate()
    {
        if (_isCurrentMission)
        {
            if (GuiManager.Instance.GetAxisX() >= AxisTtreshold)
            {
                _isLeft += Time.deltaTime;
            }
                
            if (GuiManager.Instance.GetAxisX() <= -AxisTtreshold)
            {
                _isRight += Time.deltaTime;
            }

            if (_isLeft >= TimeTtreshold && _isRight >= TimeTtreshold)
            {
                // The flag is cleared before raising the event, so the step ends only once.
                PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAllAxes();
                _isCurrentMission = false;
     
                OnMissionStateEnded(new EventArgs());
            }
        }
    }
}
