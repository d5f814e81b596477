using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.MManager;


/// <summary>
/// Moves a projectile that starts high above its spawn point and is launched so that it comes down
/// near that point. When it touches a trigger, it damages mission actors within explosionradius and
/// marks its linked actor "died".
/// </summary>
public class MArtillery : MonoBehaviour
{
	
	public MActor _link;
	public Vector3 _target;
	public Vector3 _old;
	public Vector3 _diff;

	private float shotpower=20;
	private Vector3 previouspos;
	public float h;
	public float s;
	public float v;
	public float buff;

    // Expose properties for blast radius in Inspector
    public float explosionradius = 55.0f;

	// Use this for initializiation
	void Start ()
	{
		transform.FindChild("tail").particleSystem.Play();
		// Records the spawn position before it is moved; the later aiming steps use it as the
		// landing point.
		OldPos();		
		transform.position+=(Random.insideUnitSphere*200)+(Vector3.back*Random.Range(1f,300f))+(Vector3.forward*Random.Range(1f,300f))+(Vector3.left*Random.Range(1f,300f))+(Vector3.right*Random.Range(1f,300f));
		transform.position+=Vector3.up*1600;
		buff=_old.y;
		_old.y=transform.position.y;
		_diff=_old-transform.position;
		Quaternion rot		=Quaternion.LookRotation(_diff);
		
		rot.x=0;
		transform.rotation=rot;
		s=_diff.magnitude;
		_old.y=buff;
		h=transform.position.y-_old.y;
		// Fall time is sqrt(2h/a), where a is gravity plus speed, matching the extra downward
		// force FixedUpdate applies. v is the horizontal distance divided by that time. Example:
		// h=1600, gravity 9.81, speed 4 gives a=13.81 and t≈15.2, so s=300 gives v≈19.7.
		v=s/Mathf.Sqrt(2*h/(Physics.gravity.magnitude+speed));
		rigidbody.AddForce((transform.forward * v), ForceMode.Impulse);
	}

	void OldPos()
	{
		_old.x=transform.position.x;
		_old.y=transform.position.y;
		_old.z=transform.position.z;					
	}

	// Update is called once per frame
	void Update ()
	{
		// Turns to face the direction of motion only after a move of more than 0.5 units, so
		// LookRotation never gets a near-zero vector.
		if((transform.position - previouspos).magnitude > 0.5f)
		{			
			transform.rotation	= Quaternion.LookRotation(transform.position - previouspos);			
		}	
		if (transform.position.y < 0)
		{
			_link._state="died";
			
		}
		previouspos.x = transform.position.x;
		previouspos.y = transform.position.y;
		previouspos.z = transform.position.z;
	}

	public float speed = 4.0f;
	private float projectileSpeed = 100.0f;

	void FixedUpdate ()
	{
		// force is zero only before the first physics step, so it is then fixed at (0,-speed,0).
		// When OnTriggerEnter later sets speed to 0, the force does not change.
		if(force == Vector3.zero){
			force = new Vector3(0, -speed, 0);
		}
		rigidbody.AddForce(force);
	
    }

	private Vector3 force;
	private bool haveFiringSolution;
	private bool directFire;
	
	void Fire ()
	{
		Vector3 pos 	 = transform.position;
		Quaternion rot	 = transform.rotation;		
		rigidbody.AddForce((transform.forward * shotpower), ForceMode.Impulse);
	}

	void OnTriggerEnter (Collider other)
	{
	    if(MMissionManager._mission!=null)
	        if(MMissionManager._mission.ACTORS!=null)
			{
				List<MActor> actors = MMissionManager._mission.ACTORS;
				for(int i = 0;i<actors.Count;i++){
					if(actors[i]._gameobject!=null)
					{
						if((actors[i]._gameobject.transform.position-transform.position).magnitude < explosionradius)
						{
							// Uses the first MissionObject found among the actor's children. That
							// object is hit with 100 on the opposite team; an object on neither
							// team is left alone.
							MissionObject missionobject = actors[i]._gameobject.GetComponentsInChildren<MissionObject>().Length > 0?actors[i]._gameobject.GetComponentsInChildren<MissionObject>()[0]:null;
							if(missionobject!=null)
							{
								if(missionobject.PlayerTeam == Team.Team1)
								{
									missionobject.HitTeam(Team.Team2,100);
								}												
								if(missionobject.PlayerTeam == Team.Team2)
								{
									missionobject.HitTeam(Team.Team1,100);
								}																
							}
						}
					}
				}

			}
		// The explosion and the "died" state happen even when there is no mission or actor list.
		MMissionManager._creator.CreateArtilleryExplosion(transform.position,transform);
	    speed = 0;
		_link._state="died";
	}

	/// <summary>
	/// Gives the horizontal range for a 45-degree launch at projectileSpeed from the current
	/// height. Physics.gravity.y is negative, and Abs keeps the result positive.
	/// </summary>
	float CalculateMaximumRange ()
	{
		float gravity 	= Physics.gravity.y;
		float height 	= transform.position.y;
		float speed 	= projectileSpeed;
		var angle 		= 45 * Mathf.Deg2Rad;
		
		var cos 		= speed * Mathf.Cos(angle);
		var sin 		= speed * Mathf.Sin(angle);

		var sqrt 		= Mathf.Sqrt(cos * cos + 2 * gravity * height);
		
		return Mathf.Abs(cos / gravity * (sin + sqrt));
	}

	float CalculateProjectileFiringSolution ()
	{
		Vector3 target 			= _target;
		Vector3 position 		= transform.position;
		float heightDifference = (position.y) - (target.y);
		
		// Calculate the horizontal distance from the target.
		target.y = position.y = 0;
		float distance 	= (target - position).magnitude;
		
		// Projectile speed at full power.
		float v		 		= projectileSpeed; 
		
		// Gravity force applied to projectile. (negative)
		float g		 		= Physics.gravity.y;
		
		var part1 = v*v*v*v;
		var part2 = g*(g*(distance*distance) + 2*heightDifference*(v*v));

		// A negative c1 means no launch angle reaches the target at this speed. In that case
		// haveFiringSolution is cleared and 0 is returned.
		var c1 =  part1 - part2;
		
				
		// if c1 < 0 then no solution, out of range
		if (c1 < 0) {		
			haveFiringSolution = false;
			return 0;
		}
		
		// sqrt is slow so do it only once
		haveFiringSolution = true;
		c1 = Mathf.Sqrt(c1);
		
		
		// The two roots of the ballistic equation give two angles; directFire picks the one using
		// the minus root.
		if (directFire == false) {
			return Mathf.Atan ((v*v + c1) / (g*distance));
		} else {
			// For a direct fire shot 
			return Mathf.Atan ((v*v - c1) / (g*distance));
			
		}
		
	}	
	
	float CalculateFlightTime (float angle)
	{
		var target 			= _target;
		Vector3 position 		= transform.position;
		
		var distance 	= (target - position).magnitude;
		
		var speed 		= projectileSpeed;
		
		
		// An angle of 0 becomes 45. The angle is treated as degrees, and the distance here is full
		// 3D rather than horizontal.
		angle = angle == 0 ? 45 : angle;

		var flightTime 	= distance / (speed * Mathf.Cos(angle * Mathf.Deg2Rad));
		flightTime = flightTime*0.7f;

		return flightTime;
	}

	public static void SolveQuadratic(double a, double b, double c){
	
		double  discriminant = b * b - 4 * a * c;
	    
		if (discriminant > 0) {
				double x1 = (-b + System.Math.Sqrt(discriminant)) / (2 * a);
				double x2 = (-b - System.Math.Sqrt(discriminant)) / (2 * a);
				
				Debug.Log("Two Real Solutions: " + x1 + " " + x2);
			} else if (discriminant < 0) {
				
				// For complex roots, logs the real part and the imaginary magnitude, each twice.
				discriminant = -discriminant;
				double x1 = -b / (2 * a);
				double y2 = (System.Math.Sqrt(discriminant)) / (2 * a);
				Debug.Log("Two Imaginary Solutions: " + x1 + " " + y2 + " " + x1 + " " + y2);
				
			} else {
				double x1 = (-b + System.Math.Sqrt(discriminant)) / (2 * a);
				Debug.Log("One Real Solution: " + x1);
			}
	}
}
