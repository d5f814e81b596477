/*
 * Tutorial step that shows the moving hint and ends once the player has built up half a second of
 * forward or back input and half a second of turning input. Each total grows only while its axis
 * is at least 0.7 in magnitude and never resets, so the holds need not be continuous or overlap.
 */
using System;
using Irrelevant.Assets.Resources.Objects.MissionObjects.Scripts;
using UnityEngine;

public class MissionLearningAccel : MissionStateBase
{
	#region private fields

	private const float AxisTtreshold = 0.7f;
	private const float TimeTtreshold = 0.5f;

	private float isBack;
	private bool isCurrentMission;
	private float isForward;
	private float isLeft;
	private float isRight;

	#endregion

	#region public methods

	public override void Init(MissionManager manager)
	{
		base.Init(manager);

		GuiManager.Instance.ShowLearningMessage(Irrelevant.Assets.Scripts.GUI.LearningMessageType.Moving);
		isCurrentMission = true;
	}

	public override void OnUpdate()
	{
		if (!isCurrentMission)
			return;

		if (GuiManager.Instance.GetAxisZ(true) >= AxisTtreshold)
		{
			isForward += Time.deltaTime;
		}
		if (GuiManager.Instance.GetAxisZ(true) <= -0.7f)
		{
			isBack += Time.deltaTime;
		}
		if (GuiManager.Instance.GetAxisRotation() >= AxisTtreshold)
		{
			isLeft += Time.deltaTime;
		}
		if (GuiManager.Instance.GetAxisRotation() <= -0.7f)
		{
			isRight += Time.deltaTime;
		}
		if (isForward >= TimeTtreshold
		    || isBack >= TimeTtreshold
		   )
		{
			if (isLeft >= TimeTtreshold
			    || isRight >= TimeTtreshold
			   )
			{
				// Cleared first so the ended event fires only once.
				isCurrentMission = false;
				OnMissionStateEnded(new EventArgs());
			}
		}
	}

	#endregion
}
