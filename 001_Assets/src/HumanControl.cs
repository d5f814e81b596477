using UnityEngine;

/// <summary>
/// Walks forward at 3 units per second while turning 3 degrees per second, so it moves in a circle.
/// </summary>
public class HumanControl : UnityBehaviour
{
	// Use this for initialization
	protected override void Start()
	{
		Animation.CrossFade("walk");
	}
	
	// Update is called once per frame
	protected override void Update()
	{
		Transform.Translate(Vector3.forward * 3 * Time.deltaTime);
		Transform.Rotate(Vector3.up * 3 * Time.deltaTime);
	}
}
