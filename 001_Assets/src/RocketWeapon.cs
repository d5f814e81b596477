/*
 * A rocket projectile that casts a ray along its last movement each frame to detect hits. On a hit
 * it spawns an explosion effect, hides its smoke, fire and body and stops. It then passes its
 * damage and owner to a HelicopterControlBot or else a HelicopterControl on the object hit, and it
 * destroys itself after 10 seconds.
 */
using UnityEngine;

public class RocketWeapon : Weapon 
{

	private Vector3 PrevPosition;

	private float lifeTime;


	
	
	// Use this for initialization
	void Start () 
	{
		this.lifeTime = 0.0f;
		this.PrevPosition = new Vector3(0, 0, 0);	
	}
	
	// Update is called once per frame
	void Update () 
	{
		this.lifeTime += Time.deltaTime;
		if (this.lifeTime > 10.0f) 
		{
			Destroy(this.gameObject);	
		} 

		// (0,0,0) stands for "not yet set", so on the first frame the ray has zero length.
		if (this.PrevPosition == new Vector3 (0, 0, 0)) 
		{
			this.PrevPosition = transform.position;
		}

		Vector3 rocketDelta = transform.position - PrevPosition;

		Ray rocketRay = new Ray(transform.position, rocketDelta);

		RaycastHit rocketHit;

		// The ray is twice the last frame's travel and points forward from the current position,
		// catching hits before the next step; the mask allows only layers 4, 8, 9 and 11.
		if (Physics.Raycast (rocketRay, out rocketHit, rocketDelta.magnitude * 2, (1 << 4) | (1 << 8) | (1 << 9) | (1 << 11))) 
		{

			GameObject effectRocketKill = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket_kill"));
			effectRocketKill.transform.position = rocketHit.point;

			transform.FindChild("smoke").particleEmitter.emit = false;
			transform.FindChild("fire").renderer.enabled = false;
			transform.FindChild("rocket").renderer.enabled = false;
			rigidbody.velocity = Vector3.zero;

			// The bot component is checked first, then HelicopterControl; both are assigned to
			// PlayerGameObject, so both derive from it.
			PlayerGameObject helicopter = rocketHit.transform.gameObject.GetComponent<HelicopterControlBot>();

			if (helicopter != null) 
			{
				helicopter.makeDamage(damage, owner);
			} 
			else 
			{
				helicopter = rocketHit.transform.gameObject.GetComponent<HelicopterControl>();
				if (helicopter != null) {
					helicopter.makeDamage (damage, owner);
				}
			}
		}

		PrevPosition = transform.position;
	}
}
