/*
 * Runs a ship mission object that sails a slowly tightening curve each frame and shows its health
 * as a "current/max" label. Init records the starting health as the maximum, then looks for a
 * "PVO" child, either under "Warship_01" or directly under the ship. If that child has a
 * PvoRocketObject, Init sets it up with 300 hit points and its own targeting settings and
 * registers it with the mission manager as a separate mission object. Start sets the turn angle
 * and time factor that Update reads, and Hit refreshes the label after base damage handling.
 */
using UnityEngine;

public class ShipObject: MissionObject
{
    #region Private variables
    private float angle = 0f;
    private float maxHealth;

    private float onBoradPVOHitPoints = 0f;
    private PvoRocketObject onBoardPVO = null;
    private float timeMultuplayer;
    #endregion

    #region MissionObject
    public override string IndicatorTexturePath
    {
        get { return "Textures/ggui ship marker"; }
    }
    #endregion

    #region UnityCore

    public ShipObject()
    {
    }

    #endregion


    #region MissionObject

    public override void Hit(int playerId, int damage)
    {
        base.Hit(playerId, damage);
        // The label is refreshed on every hit, without the NeedShowHealth check that Init applies.
        GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));
    }

    public override void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false)
    {
        base.Init(userId, playerTeam, health, missionManager, isShar);
        // Keeps the health passed to Init as the fixed denominator of the label, while Health
        // changes as hits land.
        maxHealth = health;
        if (NeedShowHealth)
        {
            GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));
        }

        Transform warship = gameObject.transform.FindChild("Warship_01");
        Transform pvo = null;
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
            onBoardPVO = pvo.gameObject.GetComponent<PvoRocketObject>();
            if (onBoardPVO != null)
            {
                onBoradPVOHitPoints = 300;
                // The launcher receives the manager's next free index, and the following lines set
                // its priority and targeting cone.
                onBoardPVO.Init(missionManager.NextMissionObjectIndex, playerTeam, onBoradPVOHitPoints, missionManager);
                onBoardPVO.SetPvoType(false, false);
                onBoardPVO.Priority = 2;
                onBoardPVO.VisibilityRadius = 1000;
                onBoardPVO.VisibilityAngle = 90;
                onBoardPVO.MinAttackAngle = 20;
                // Registered under the UserId the launcher holds after its own Init, so it is
                // tracked and hit separately from the ship.
                missionManager.AddMissionObject(onBoardPVO.UserId, onBoardPVO);
            }
        }
    }

    public override void ShowExplosion()
    {
        Instantiate(GameContent.Instance.SeacraftExplosion, transform.position, Quaternion.identity);
        AudioManager.Play(AudioEvent.ExplosionHelicopter, transform.position);
    }


    #endregion

    protected override void Start()
    {
        // Replaces the field's initial 0, so the first frames already turn at 10 scaled by the
        // time factor.
        angle = 10.0f;
        timeMultuplayer = 0.06349207f;
    }

    // Update is called once per frame
    protected override void Update()
    {

        // Forward speed is 300 × 0.06349207 ≈ 19.05 units per second to the local left.
        Transform.Translate(Vector3.left * Time.deltaTime * 300 * timeMultuplayer);
        // With angle 10, the turn is about 0.635 degrees per second about the local forward axis.
        Transform.Rotate(Vector3.forward, -angle * Time.deltaTime * timeMultuplayer);
        // The angle grows by about 0.00635 per second, so the turn very slowly tightens.
        angle += 0.1f * Time.deltaTime * timeMultuplayer;
    }
}
