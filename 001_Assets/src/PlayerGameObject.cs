/*
 * Holds health, team and ammo values for a combatant, which the init methods fill in. makeDamage
 * subtracts damage and destroys the game object once health is zero or below; subclasses can
 * override it.
 */
using UnityEngine;

public class PlayerGameObject : MonoBehaviour 
{

	public float health;

	protected int countBullet;
	protected int countBulletMax;

	protected int countRocket;
	protected int countRocketMax;

	protected float damageBullet;
	protected float damageRocket;

	protected float healthMax;

	protected int team;


	public int getTeam()
	{
		return this.team;
	}

	public void init (float health, float healthMax, int team)
	{
		this.health = health;
		this.healthMax = healthMax;
		this.team = team;
	}

	public void initBullet(float damageBullet, int countBullet, int countBulletMax)
	{
		this.damageBullet = damageBullet;
		this.countBullet = countBullet;
		this.countBulletMax = countBulletMax;
	}

	public void initRocket(float damageRocket, int countRocket, int countRocketMax)
	{
		this.damageRocket = damageRocket;
		this.countRocket = countRocket;
		this.countRocketMax = countRocketMax;
	}

	public virtual void makeDamage (float damage, PlayerGameObject owner)
	{
		health -= damage;
		// For example, health 10 hit for 15 becomes -5 and the object is destroyed; Unity's
		// Destroy takes effect after the current frame's updates, not immediately.
		if (health <= 0) 
		{
			Destroy(this.gameObject);
		}
	}
}
