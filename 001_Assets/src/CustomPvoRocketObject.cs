/*
 * Turret mission object with a turning base, a pitching weapon, a spinning radar and two barrels,
 * all found in Start. It loops between two states. In Find it sweeps base and radar, searches for
 * a visible opponent on a half-second timer and, when patrolling, heads for the nearest rival
 * helicopter. Once a target is found it switches to Attack, where UpdateAttack aims on a shorter
 * timer and fires from alternating barrels through DoFire. SetPvoType picks rockets or bullets,
 * attaches muzzle effects and scales search range by difficulty. Losing sight or range returns it
 * to Find.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.MManager;
using Assets.Resources.Objects.Missions.Scripts;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.World.Projectile;

public class CustomPvoRocketObject : MissionObject
{
	#region private fields

	private Transform baseTransform;
	private HelicopterBotState botState;
	private EffFire effectBulletStartLeft;
	private EffFire effectBulletStartRight;
	/// <summary>
	/// Gates the aiming and firing step in UpdateAttack; its Interval also scales each rotation
	/// that step applies.
	/// </summary>
	private readonly ActionTimer updateAttackTimer = new ActionTimer(0.1f);
	private readonly ActionTimer updateControlTimer = new ActionTimer(0.5f);
	private float fireBulletTimer;
	/// <summary>
	/// Minimum seconds between shots: 2 for rockets and 0.1 for bullets, set in SetPvoType.
	/// </summary>
	private float fireTimer;
	private bool isLeft;
	private bool isRocketPvo;
	private bool isPatroling;
	private Vector3 lastEnemyPos;
	private bool lastEnemyPosSetted;
	private Transform leftWeapon;
	
	private Vector3 pointTarget;
	private Transform radarTransform;
	private Transform rightWeapon;
	private IDGameObject targetEnemy;
	private Transform weaponTransform;

	private int _maxHealth;
	private RaycastHit hit;
	private int _layermask;
	private float BulletDamage;
	private float RocketDamage;
	/// <summary>
	/// In TargetVisible, a ray stopped by Water still counts as seeing the target if the hit point
	/// is within this distance of it.
	/// </summary>
	private float FireRadius = 15f;

	//Patroling fields
	private static MeshCollider patrollingZoneCollider;
	
	#endregion

	#region public fields

	//Patroling static fields
	private static GameObject patrollingZoneObject = null;

	#endregion

	#region public properties
	//Patroling fields
	private Helicopter directionHelicopter;
	public bool isRocket = false;

	public float VisibilityRadius
	{
		get { return visibilityRadius; }
		set { visibilityRadius = value; }
	}

	public float VisibilityAngle
	{
		get { return visibilityAngle; }
		set { visibilityAngle = value; }
	}

	public float MinAttackAngle
	{
		get { return minAttackAngle; }
		set { minAttackAngle = value; }
	}
	#endregion

	#region private properties and methods

	private float visibilityAngle = 90;
	private float visibilityRadius = 500;
	private float minAttackAngle = 30;


	//Patroling methods 
	private Vector3 forwardPatrolVector = Vector3.zero;
	private float rotationSpeed = 1, rotationFactor = 1, speed = 1;
	/// <summary>
	/// Patrol phase: Idle until DetectDirection finds a rival, Rotation while turning to face it,
	/// then Forward.
	/// </summary>
	private PatrollingMovement movement;


	/// <summary>
	/// Must run after Start, because the muzzle effects are parented to the barrel transforms that
	/// Start finds.
	/// </summary>
	public void SetPvoType(bool isRocket, bool isPatroling)
	{
		rotationSpeed = 1f * MCalculator.Difficulty();
		VisibilityRadius = 1000f * MCalculator.Difficulty();
		// Difficulty 1 gives 1000 units; difficulty 1.5 gives 1500 - 700 = 800.
		VisibilityRadius = 1000f * MCalculator.Difficulty() - (MCalculator.Difficulty() == 1.5f ? 700f : 0f);
		isRocketPvo = isRocket;
		this.isPatroling = isPatroling;
		if (isRocketPvo)
		{
			GameObject go = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket_start"));
			go.transform.parent = leftWeapon;
			go.transform.localPosition = Vector3.zero;
			effectBulletStartLeft = go.GetComponent<EffRocketStart>();
			go = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket_start"));
			go.transform.parent = rightWeapon;
			go.transform.localPosition = Vector3.zero;
			effectBulletStartRight = go.GetComponent<EffRocketStart>();
			fireTimer = 2.0f;
		}
		else
		{
			GameObject go = (GameObject)Instantiate(Resources.Load("Prefabs/eff bullet_start"));
			go.transform.parent = leftWeapon;
			go.transform.localPosition = Vector3.zero;
			effectBulletStartLeft = go.GetComponent<EffFire>();
			go = (GameObject)Instantiate(Resources.Load("Prefabs/eff bullet_start"));
			go.transform.parent = rightWeapon;
			go.transform.localPosition = Vector3.zero;
			effectBulletStartRight = go.GetComponent<EffFire>();
			fireTimer = 0.1f;
		}
	}

	protected override void Start()
	{
		baseTransform = Transform.FindChild("body").FindChild("base");
		weaponTransform = baseTransform.FindChild("weapon");
		radarTransform = baseTransform.FindChild("radar");
		leftWeapon = weaponTransform.FindChild("left");
		rightWeapon = weaponTransform.FindChild("right");
	}

	protected override void Update()
	{
		CalculateAxises();
	}

	#region calculations

	private void CalculateAxises()
	{
		switch (botState)
		{
			case HelicopterBotState.Find:
				UpdateControl();
			if(isPatroling)
				Patrol();
				break;
			case HelicopterBotState.Attack:
				UpdateAttack();
				break;
		}
	}

	/// <summary>
	/// Ignores damage whose source id matches a same-team helicopter or mission object, then
	/// applies the base damage.
	/// </summary>
	public override void Hit(int playerId, int damage)
	{
		var helicopter = PlayerFactory.GetHelicopter(playerId);
		if (helicopter != null && helicopter.PlayerTeam == PlayerTeam) return;
		if (MissionManager.Instance != null)
		{
			var missionObject = MissionManager.Instance.GetMissionObjectById(playerId);
			if (missionObject != null && missionObject.PlayerTeam == PlayerTeam) return;		
		}
		base.Hit(playerId, damage);
	}
	
	/// <summary>
	/// True when a ray toward the target within VisibilityRadius on the enemy layers hits anything
	/// but Water, or hits Water within FireRadius of the target: a water hit 10 units away counts,
	/// one 20 units away does not.
	/// </summary>
	private bool TargetVisible(Transform target)
	{
		if (target != null)
			if (Physics.Raycast(transform.position, (target.position - transform.position).normalized, out hit, VisibilityRadius, MPhysics.GetEnemyLayer()))
		{
			if (hit.transform.gameObject.layer != LayerMask.NameToLayer("Water"))
				return true;
			else if ((target.position - hit.point).magnitude < FireRadius)
				return true;
		}
		return false;
	}
	
	private void DoFire(Vector3 startPosition)
	{
		BulletDamage = MCalculator.player_info.BulletDamage;
		RocketDamage = MCalculator.player_info.RocketDamage;
		if (MMissionManager.Pause)
			return;
		// A target that is no longer visible sends the turret back to Find instead of firing.
		if (targetEnemy._obj != null && !TargetVisible(targetEnemy._obj.transform))
		{
			botState = HelicopterBotState.Find;
			return;
		}
		if (isRocketPvo)
		{
			// Damage is the base value times difficulty, truncated; the rounded value after it is
			// 249 at difficulty 1 and 299 at difficulty 1.5 (150 + 148.500015).
			ProjectileFactory.FireRocketWithAutoAiming(
				ProjectileType.RocketWithAutoAiming, 
				startPosition, 
				(targetEnemy._obj.position - startPosition).normalized, 
				UserId,
				(int)(MCalculator.GetRocketDamage() * MCalculator.Difficulty()), 
				Mathf.Round(150f + 99.00001f * MCalculator.Difficulty()),
				targetEnemy._id);
		}
		else
		{
			// Bullets get a random spread of up to 0.04 added to the unit aim direction; the
			// rounded value is 1660 at difficulty 1.
			ProjectileFactory.FireBullet(
				startPosition, 
				(targetEnemy._obj.position - startPosition).normalized + Random.insideUnitSphere*0.04f,
				UserId, 
				(int) (MCalculator.GetBulletDamage() * MCalculator.Difficulty()), 
				Mathf.Round(1000f + 660f * MCalculator.Difficulty()));
		}
	}

	#region bot fire 
	/// <summary>
	/// Scratch fields reused by SearchNearestTarget and OnCollisionEnter in place of locals.
	/// </summary>
	private IDGameObject target;
	private List<MActor> attackActors;
	private List<Helicopter> rivalHelicopters;
	private MissionObject helicopter;
	private Vector3 dir;
	private MissionObject cal;
	private Helicopter calheli;
	private GameObject parent_object;
	#endregion
	/// <summary>
	/// Returns the first visible candidate in list order: active rival-team helicopters within
	/// VisibilityRadius first, then non-Cinema actors of another fraction; returns null when none
	/// qualifies.
	/// </summary>
	private IDGameObject SearchNearestTarget()
	{
		target = null;
		helicopter = null;
		attackActors = MissionManagerMain.GetActors();
		rivalHelicopters = PlayerFactory.GetHelicoptersList(null, true);
		if (rivalHelicopters != null)
		foreach (Helicopter rivalHelicopter in rivalHelicopters)
			{
				if (rivalHelicopter.HelicopterInfo != null && rivalHelicopter.IsActive && rivalHelicopter.PlayerTeam != PlayerTeam)
				{
					dir = rivalHelicopter.Transform.position - Transform.position;
					if (dir.magnitude < VisibilityRadius && TargetVisible(rivalHelicopter.Model.Body.transform))
					{
						// Helicopters are targeted through their body transform and user id.
						target = new IDGameObject(rivalHelicopter.UserId, rivalHelicopter.Model.Body.transform);
						return target;
					}
				}
			}
		
			if (attackActors != null)
				foreach (MActor actor in attackActors)
			{
				if (actor._type != MReference.ActorType.Cinema && actor._fraction != (int)PlayerTeam && actor._gameobject != null)
				{
					dir = actor._gameobject.transform.position - transform.position;
					if (dir.magnitude < VisibilityRadius)
					{
						// An actor with a MissionObject among its children is targeted through the
						// first one and its UserId; otherwise the actor itself is used with id
						// 10000.
						helicopter = actor._gameobject.GetComponentsInChildren<MissionObject>().Length > 0 ? actor._gameobject.GetComponentsInChildren<MissionObject>()[0] : null;
						if(helicopter != null)
						{
							if (TargetVisible(helicopter.transform))
							{
								target = new IDGameObject(helicopter.UserId, helicopter.transform);
								return target;
							}
						}
						else if (TargetVisible(actor._gameobject.transform))
						{
							target = new IDGameObject(10000, actor._gameobject.transform);
							return target;
						}
					}
				}
			}
		return target;
	}

	private void UpdateAttack()
	{
		// Counts up every frame, not just on ticks, so the gap between shots follows real time.
		fireBulletTimer += Time.deltaTime;

		if (targetEnemy != null
			&& targetEnemy._obj != null
			&& weaponTransform != null
			&& baseTransform != null
			&& radarTransform != null)
		{
			// Attack only with configured Delay
			if (updateAttackTimer.Tick(Time.deltaTime))
			{
				// These turns run once per tick, so they scale by the tick interval rather than
				// frame time.
				radarTransform.Rotate(Vector3.forward, -120*updateAttackTimer.Interval);
				float angle = Vector3.Angle(baseTransform.right, targetEnemy._obj.position - baseTransform.position);
				float angle2 = Vector3.Angle(baseTransform.up, targetEnemy._obj.position - baseTransform.position);
				float angle3 = Vector3.Angle(weaponTransform.forward, targetEnemy._obj.position - weaponTransform.position);
				float angle4 = Vector3.Angle(weaponTransform.right, targetEnemy._obj.position - weaponTransform.position);

				// angle2 under 90 means the target lies on the base's up side, so the base turns
				// one way; otherwise it turns the other.
				if (angle2 < 90)
					baseTransform.Rotate(Vector3.forward, 20*updateAttackTimer.Interval);
				else
					baseTransform.Rotate(Vector3.forward, -20*updateAttackTimer.Interval);

					
				// The weapon pitches only while the target is within 60 degrees of the base's
				// right axis, keeping its right axis between 20 and 80 degrees from world up.
				if (angle < 60)
				{
					if (angle3 < 90)
					{
						if (Vector3.Angle(weaponTransform.right, Vector3.up) > 20)
							weaponTransform.Rotate(Vector3.up, -30*updateAttackTimer.Interval);
					}
					else if (Vector3.Angle(weaponTransform.right, Vector3.up) < 80)
						weaponTransform.Rotate(Vector3.up, 30*updateAttackTimer.Interval);
				}

				// Fires when the target is within MinAttackAngle of the weapon's right axis (30 by
				// default) and fireTimer has elapsed.
				if (angle4 < MinAttackAngle && fireBulletTimer > fireTimer)
				{
					fireBulletTimer = 0.0f;
					if (isLeft)
					{
						effectBulletStartLeft.Shoot();
						DoFire(leftWeapon.position);
					}
					else
					{
						effectBulletStartRight.Shoot();
						DoFire(rightWeapon.position);
					}
					isLeft = !isLeft;
				}

				// Dropping back to Find past VisibilityRadius lets UpdateControl pick a new
				// target.
				if ((targetEnemy._obj.position - baseTransform.position).magnitude > VisibilityRadius)
					botState = HelicopterBotState.Find;

				updateAttackTimer.ResetTimer();
			}
		}
		else
		{
			// Any missing target or transform also returns to Find, so a destroyed target ends the
			// attack.
			botState = HelicopterBotState.Find;
		}
	}

	private void UpdateControl()
	{
		baseTransform.Rotate(Vector3.forward, 20 * Time.deltaTime);
		radarTransform.Rotate(Vector3.forward, -120*Time.deltaTime);


		if (updateControlTimer.Tick(Time.deltaTime))
		{
			targetEnemy = SearchNearestTarget();

			// The state switches only when a target with a live transform is found; otherwise
			// searching continues on the next tick.
			if (targetEnemy != null && targetEnemy._obj != null)
			{
				botState = HelicopterBotState.Attack;
			}

			updateControlTimer.ResetTimer();
		}
	}

	private void Patrol()
	{
		// DetectDirection runs only until a rival helicopter is chosen; after that the heading
		// stays fixed.
		if (directionHelicopter == null && movement == PatrollingMovement.Idle)
		{
			forwardPatrolVector = DetectDirection();
		}
		switch (movement)
		{
			case PatrollingMovement.Forward:
				// Moves by forwardPatrolVector times speed each frame, without scaling by frame
				// time.
				transform.position += forwardPatrolVector*speed;
				break;
			case PatrollingMovement.Rotation:
				// Turns about the vertical axis until facing within 2 degrees of the patrol
				// heading, then switches to Forward.
				transform.RotateAround(Vector3.up, rotationFactor*Time.deltaTime);
				if (Vector3.Angle(forwardPatrolVector, transform.forward) < 2)
					movement = PatrollingMovement.Forward;
				break;
			default:
				break;
		}
	}
	private Transform getParent(GameObject go)
	{
		Transform T = go.transform;
		while (T.parent != null) {
			T = T.parent;
		}
		return T;
	}

	protected override void OnCollisionEnter(Collision other)
	{
		#region collision logic
		// Only a collision whose root holds the local player's Helicopter does anything; it goes
		// through Hit with 1000 damage and that helicopter's id, so the team check in Hit still
		// applies.
		if (other != null && other.gameObject != null && other.gameObject.layer == LayerMask.NameToLayer("Actor") || 
				                   other.gameObject.layer == LayerMask.NameToLayer("Helicopter") || other.gameObject.layer == LayerMask.NameToLayer("Vehicle") || other.gameObject.layer == LayerMask.NameToLayer("Default"))
		{
			calheli = null;
			parent_object = getParent(other.gameObject).gameObject;
			calheli = parent_object.GetComponentsInChildren<Helicopter>() != null ? parent_object.GetComponentsInChildren<Helicopter>().Length > 0 ? parent_object.GetComponentsInChildren<Helicopter>()[0] : null : null;

			if(calheli != null && GameContent.Player != null && GameContent.Player.GetComponent<Helicopter>() == calheli)
			{
				Hit(calheli.UserId, 1000);
			}
			cal = null;
		}
		#endregion
	}


	/// <summary>
	/// Picks the active rival-team helicopter with the smallest squared distance, stores it and
	/// switches to Rotation. Height is zeroed after normalizing, so a target far above or below
	/// yields a shorter heading. With no rivals it returns zero and movement stays Idle.
	/// </summary>
	private Vector3 DetectDirection()
	{
		Vector3 shortestVector = Vector3.zero;
		float shortestMagnitude = float.MaxValue;
		List<Helicopter> helicopters = PlayerFactory.GetHelicoptersList(null, true);
		foreach (Helicopter helicopter in helicopters)
		{
			if (helicopter.HelicopterInfo != null && helicopter.IsActive && helicopter.PlayerTeam != PlayerTeam)
			{
				Vector3 targetVector = helicopter.transform.position - transform.position;
				float mag = targetVector.sqrMagnitude;
				if (mag < shortestMagnitude)
				{
					shortestMagnitude = mag;
					shortestVector = targetVector.normalized;
					shortestVector.y = 0;
					directionHelicopter = helicopter;
					movement = PatrollingMovement.Rotation;
				}
			}
		}
		return shortestVector;
	}
	
	
	private enum PatrollingMovement
	{
		Idle,
		Forward,
		Rotation
	}
	#endregion

	#endregion
}
