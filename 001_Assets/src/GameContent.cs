/// <summary>
/// The driver of a running game (a mission or an online round); it exists only in the game scenes.
/// While the game is paused no new sounds start.
/// </summary>
public class GameContent : UnityBehaviour
{
	public static GameContent Instance { get; private set; }

	public bool IsPaused { get; private set; }

	protected override void Awake()
	{
		Instance = this;
	}
}
