/*
 * Base weapon that stores the owner and damage set by init, which subclasses use when they apply a
 * hit.
 */
using UnityEngine;

public class Weapon : UnityBehaviour {

	protected float damage;

	protected PlayerGameObject owner;

	protected int team;

	public PlayerGameObject getOwner()
	{
		return this.owner;
	}

	public void init(PlayerGameObject owner, float damage) 
	{
		this.owner = owner;
		this.damage = damage;
	}
}
