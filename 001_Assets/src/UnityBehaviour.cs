using UnityEngine;

/// <summary>
/// Base of the game's behaviours: the engine messages as overridable methods, cached Transform and
/// Animation components, and a log line for failed requests.
/// </summary>
public class UnityBehaviour : MonoBehaviour
{
	private Transform cachedTransform;
	private Animation cachedAnimation;

	public Transform Transform
	{
		get { return cachedTransform ?? (cachedTransform = transform); }
	}

	public Animation Animation
	{
		get { return cachedAnimation ?? (cachedAnimation = GetComponent<Animation>()); }
	}

	protected virtual void Awake()
	{
	}

	protected virtual void Start()
	{
	}

	protected virtual void Update()
	{
	}

	protected virtual void OnApplicationQuit()
	{
	}

	protected virtual void OnTriggerEnter(Collider c)
	{
	}

	public static void WriteToLog(string message, string details)
	{
		Debug.Log(string.IsNullOrEmpty(details) ? message : message + ": " + details);
	}
}
