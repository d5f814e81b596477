using UnityEngine;

/// <summary>
/// Base of the game's behaviours: the engine messages as overridable methods, cached Transform and
/// Animation components, a prefab's component instantiated, and a log line for failed requests.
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

	protected virtual void OnCollisionEnter(Collision collision)
	{
	}

	/// <summary>
	/// Instantiates a prefab (a GameObject) at a place and gives its component of type T.
	/// </summary>
	public static T InstantiateComponent<T>(Object original, Vector3 position, Quaternion rotation) where T : Component
	{
		var instance = (GameObject)Instantiate(original, position, rotation);
		return instance.GetComponent<T>();
	}

	public static void WriteToLog(string message, string details)
	{
		Debug.Log(string.IsNullOrEmpty(details) ? message : message + ": " + details);
	}
}
