/*
 * Mission target whose marker texture depends on the player team and whose health is shown as a
 * current/max label. Init stores the starting health as the maximum. Hit skips damage from
 * same-team helicopters or mission objects and refreshes the label. At zero health it raises the
 * destroyed event, removes the label, unregisters from its manager and destroys the game object.
 */
using Assets.Resources.Objects.Missions.Scripts;
using UnityEngine;

public class CustomMainTargetObject : MissionObject
{
	private GameObject baseObject;
	private float maxHealth;
	private int state;
	
	public override string IndicatorTexturePath
	{
		get
		{
			if (PlayerTeam == Team.Team1)
				return "Textures/ggui house marker";
			if (PlayerTeam == Team.Team2)
				return "Textures/ggui ship marker";
			return "Textures/ggui target";
		}
	}
	
	public override void Hit(int playerId, int damage)
	{
		var helicopter = PlayerFactory.GetHelicopter(playerId);
		// The playerId is checked both as a helicopter id and as a mission object id, so friendly
		// fire from either deals nothing.
		if (helicopter != null && helicopter.PlayerTeam == PlayerTeam) return;
		if (MissionManager.Instance != null)
		{
			var missionObject = MissionManager.Instance.GetMissionObjectById(playerId);
			if (missionObject != null && missionObject.PlayerTeam == PlayerTeam) return;		
		}
		
		Health -= damage;
		GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));
		if (Health <= 0)
		{
			OnMissionObjectDestroyed(new System.EventArgs());
			GuiManager.Instance.DestroyMissionObjectHealth(this);
			manager.RemoveMissionObject(UserId);
			Destroy(gameObject);
		}
	}
	
	public override void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false)
	{
		base.Init(userId, playerTeam, health, missionManager, isShar);
		maxHealth = health;
		state = 1;
		if (NeedShowHealth)
			GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));
	}
	
	private void GenerateBaseObject()
	{
		// The prefab name ends in the state number, so state 1 loads base_01.
		baseObject = InstantiateObject("Objects/Missions/Prefabs/base_0" + state, Vector3.zero,
		                         Quaternion.identity, 0);
		baseObject.transform.parent = Transform;
		baseObject.transform.localPosition = Vector3.zero;
		baseObject.transform.Rotate(Vector3.right, 270);
	}
}
