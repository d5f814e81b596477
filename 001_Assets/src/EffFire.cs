using UnityEngine;

/// <summary>
/// The flash at a gun's muzzle (the prefab "Prefabs/eff bullet_start" under a weapon's end): Shoot
/// plays it once per shot.
/// </summary>
public class EffFire : MonoBehaviour
{
    public void Shoot()
    {
        foreach (ParticleSystem particles in GetComponentsInChildren<ParticleSystem>())
        {
            particles.Play();
        }
    }
}
