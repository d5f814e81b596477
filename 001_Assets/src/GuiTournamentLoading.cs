using UnityEngine;

/// <summary>
/// The tournament screens' loading indicator; Hide takes it off the screen.
/// </summary>
public class GuiTournamentLoading : MonoBehaviour
{
	public static GuiTournamentLoading Instance { get; private set; }

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	protected void Awake()
	{
		Instance = this;
	}

	protected void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}
