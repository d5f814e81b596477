using UnityEngine;

/// <summary>
/// A muzzle flash parented to a gun's muzzle: Shoot shows it for one short flash, then it hides
/// again.
/// </summary>
public class EffFire : MonoBehaviour
{
	private const float FlashTime = 0.05f;

	private float flashLeft;

	public void Shoot()
	{
		flashLeft = FlashTime;
		ShowFlash(true);
	}

	private void Update()
	{
		if (flashLeft > 0f)
		{
			flashLeft -= Time.deltaTime;
			if (flashLeft <= 0f)
			{
				ShowFlash(false);
			}
		}
	}

	private void ShowFlash(bool visible)
	{
		foreach (Renderer flash in GetComponentsInChildren<Renderer>())
		{
			flash.enabled = visible;
		}
	}
}
