using UnityEngine;

/// <summary>
/// The game's common object. It holds the object that carries the AudioListener, on which the
/// sounds without a position play.
/// </summary>
public class CommonGameObject : UnityBehaviour
{
	public static CommonGameObject Instance { get; private set; }

	/// <summary>
	/// The object with the scene's AudioListener; set where the scene is built. When it is missing
	/// the sounds play on the main camera.
	/// </summary>
	public GameObject AudioListenerObject;

	protected override void Awake()
	{
		Instance = this;
	}
}
