/*
 * Runs a stationary mission object whose marker depends on its team and whose damage is ignored
 * when the source is on the same team. Init sets up health and the "current/max" label. If the
 * object has a "PVO" child, directly or under "Warship_01", holding a CustomPvoRocketObject, Init
 * configures it, copies the ship's team onto it and registers it with the manager. A collision
 * with the local player's helicopter sends 1000 damage through Hit, so the same-team filter still
 * applies. When health reaches zero, the object is removed from the manager and any MInstance link
 * on it or its parent is marked "died". Update keeps the "collider" child on the object's position
 * and rotation.
 */
using UnityEngine;
using Assets.Scripts.MManager;


public class SimpleShipObject : MissionObject
{
    #region Private variables
    private float angle = 0.0f;
    private float maxHealth;
    private float onBoradPVOHitPoints = 0f;
    private CustomPvoRocketObject onBoardPVO = null;
    private float timeMultuplayer;

    private MissionObject cal;
    private Helicopter calheli;
    private GameObject parent_object;
    #endregion

    #region MissionObject
    public override string IndicatorTexturePath
    {
        get 
        {
            // Team1 gets the house marker, Team2 the ship marker, and any other team the generic
            // target marker.
            if (PlayerTeam == Team.Team1)
            {
                return "Textures/ggui house marker";
            }
            else if (PlayerTeam == Team.Team2)
            {
                return "Textures/ggui ship marker";
            }
            else
            {
                return "Textures/ggui target";
            }
        }
    }
    #endregion

    #region UnityCore

    public SimpleShipObject()
    {
    }

    #endregion


    #region MissionObject

    public override void Hit(int playerId, int damage)
    {

        // The damage source id is checked twice, first as a helicopter and then as a mission
        // object, and a same-team match in either case drops the hit before any health is lost.
        Helicopter cal = PlayerFactory.GetHelicopter(playerId);
        if (cal != null)
        {
            if (cal.PlayerTeam == PlayerTeam)
                return;
        }

        if (MissionManager.Instance != null)
        {
            MissionObject calcur = MissionManager.Instance.GetMissionObjectById(playerId);
            if (calcur != null)
            {
                if (calcur.PlayerTeam == PlayerTeam)
                    return;
            }

        }



        // base.Hit lowers Health, so the label and the destroyed check below see the reduced
        // value.
        base.Hit(playerId, damage);
        if (NeedShowHealth)
        {
            GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));
        }
        // Using <= also catches a hit that takes health below zero, as the 1000-damage collision
        // can.
        if (Health <= 0)
        {
            GuiManager.Instance.DestroyMissionObjectHealth(this);
            manager.RemoveMissionObject(UserId);

            // The parent and the object itself are each checked for MInstance, so either one or
            // both may be marked.
            if (transform.parent != null && transform.parent.gameObject.GetComponent<MInstance>() != null)
            {
                transform.parent.gameObject.GetComponent<MInstance>()._link._state = "died";
            }

            if (gameObject.transform.gameObject.GetComponent<MInstance>() != null)
            {
                gameObject.transform.gameObject.GetComponent<MInstance>()._link._state = "died";
            }
        }

    }

    public override void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false)
    {
        base.Init(userId, playerTeam, health, missionManager, isShar);
        maxHealth = health;
        // Unlike the plain ship, the label is shown at once without checking NeedShowHealth.
        GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));

        Transform warship = gameObject.transform.FindChild("Warship_01");
        Transform pvo = null;
        // Gives the ship itself priority 2, the same value its launcher gets below.
        Priority = 2;
        if (warship != null)
        {
            pvo = warship.FindChild("PVO");
        }
        else
        {
            pvo = gameObject.transform.FindChild("PVO");
        }

        if (pvo != null)
        {
            onBoardPVO = pvo.gameObject.GetComponent<CustomPvoRocketObject>();
            if (onBoardPVO != null)
            {
                onBoradPVOHitPoints = 300;
                // Keeps whatever rocket setting the launcher component already has.
                onBoardPVO.SetPvoType(onBoardPVO.isRocket, false);
                onBoardPVO.Init(missionManager.NextMissionObjectIndex, playerTeam, onBoradPVOHitPoints, missionManager);
                onBoardPVO.Priority = 2;
                onBoardPVO.VisibilityRadius = 1000;
                onBoardPVO.VisibilityAngle = 90;
                onBoardPVO.MinAttackAngle = 20;
                // Copies the ship's team onto the launcher again after its Init.
                onBoardPVO.PlayerTeam = PlayerTeam;
                missionManager.AddMissionObject(onBoardPVO.UserId, onBoardPVO);
            }
        }
    }
    #endregion




    protected override void Start()
    {
        timeMultuplayer = 0.06349207f;

    }

    /// <summary>
    /// Walks up to the root transform; an object with no parent returns its own transform.
    /// </summary>
    Transform getParent(GameObject go)
    {
        Transform trans = go.transform;
        while (trans.parent != null) trans = trans.parent;
        return trans;
    }

    protected override void OnCollisionEnter(Collision other)
    {
        if ((other != null) && (other.gameObject != null) &&
            (other.gameObject.layer == LayerMask.NameToLayer("Actor")) ||
            (other.gameObject.layer == LayerMask.NameToLayer("Helicopter")) ||
            (other.gameObject.layer == LayerMask.NameToLayer("Vehicle")) ||
            (other.gameObject.layer == LayerMask.NameToLayer("Default")))
        {

            calheli = null;
            // Starting from the root means a hit on any child part of a helicopter can still be
            // traced to its Helicopter component.
            parent_object = getParent(other.gameObject).gameObject;
            // Takes the first Helicopter anywhere under that root, or null when there is none.
            calheli = parent_object.GetComponentsInChildren<Helicopter>() != null ? (parent_object.GetComponentsInChildren<Helicopter>().Length > 0 ? parent_object.GetComponentsInChildren<Helicopter>()[0] : null) : null;

            // Only the local player's helicopter deals collision damage, and the damage is
            // credited to that helicopter's UserId.
            if ((calheli != null) && (GameContent.Player != null) && (GameContent.Player.GetComponent<Helicopter>() == calheli))
            {
                
                    Hit(calheli.UserId, 1000);
            }

            cal = null;
        }
    }

    // Update is called once per frame
    protected override void Update()
    {
        (gameObject.transform.FindChild("collider")).transform.position = gameObject.transform.position;
        (gameObject.transform.FindChild("collider")).transform.rotation = gameObject.transform.rotation;
    }
}
