using TournamentUtils.Models;
using UnityEngine;

/// <summary>
/// The tournament screen: the info panel of the tournament chosen, the view of its players, tree
/// or one game, and the lobby while a tournament game is joined. The status bar and the info panel
/// switch between them.
/// </summary>
public class GuiTournamentMain : MonoBehaviour
{
	private static GuiTournamentMain instance;

	public GuiTournamentViewInfo TournamentInfo;
	public GuiTournamentView TournamentView;
	public GameObject Lobby;

	public GuiTournamentMainState State { get; private set; }

	/// <summary>
	/// Takes the tournament screen off the screen.
	/// </summary>
	public static void Hide()
	{
		if (instance != null)
		{
			instance.State = GuiTournamentMainState.None;
			instance.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Back to the tournaments: the one the player is registered for, else the ones he can join.
	/// With showTournament the info panel opens on that tournament (the only one available when he
	/// is in none); without, nothing is chosen.
	/// </summary>
	public void GoToBaseState(bool showTournament)
	{
		gameObject.SetActive(true);
		ShowPart(null);
		Tournament tournament = GuiTournamentUpdater.CurrentTournament;
		State = tournament != null ? GuiTournamentMainState.ActiveTournaments : GuiTournamentMainState.AvailableTournaments;
		if (tournament == null && GuiTournamentUpdater.Instance.AvailableTournaments != null && GuiTournamentUpdater.Instance.AvailableTournaments.Count > 0)
		{
			tournament = GuiTournamentUpdater.Instance.AvailableTournaments[0];
		}

		if (showTournament && tournament != null)
		{
			ShowPart(TournamentInfo.gameObject);
			TournamentInfo.LoadTournament(tournament, this);
			TournamentInfo.SelectTournament();
			State = GuiTournamentMainState.TournamentInfo;
		}
		else
		{
			GuiTournamentUpdater.Instance.SelectedTournament = null;
		}
	}

	/// <summary>
	/// Opens the list of a tournament's players or its tree.
	/// </summary>
	public void LoadTournamentInfo(Tournament tournament, GuiTournamentViewState viewState)
	{
		gameObject.SetActive(true);
		ShowPart(TournamentView.gameObject);
		TournamentView.LoadTournament(tournament, viewState);
		State = GuiTournamentMainState.TournamentInfo;
	}

	/// <summary>
	/// Opens one game of a tournament: its players and, once played, their results.
	/// </summary>
	public void LoadTournamentInfoWithGame(Tournament tournament, TournamentGame game)
	{
		gameObject.SetActive(true);
		ShowPart(TournamentView.gameObject);
		TournamentView.LoadTournament(tournament, GuiTournamentViewState.Players);
		TournamentView.LoadGameView(game);
		State = GuiTournamentMainState.TournamentInfo;
	}

	/// <summary>
	/// Shows the lobby while the tournament game is joined.
	/// </summary>
	public void LoadLobbyScreen()
	{
		gameObject.SetActive(true);
		ShowPart(Lobby);
		State = GuiTournamentMainState.Lobby;
	}

	protected void Awake()
	{
		instance = this;
	}

	protected void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	/// <summary>
	/// Shows one part of the screen (or none) and hides the others.
	/// </summary>
	private void ShowPart(GameObject part)
	{
		foreach (GameObject item in new[] { TournamentInfo != null ? TournamentInfo.gameObject : null, TournamentView != null ? TournamentView.gameObject : null, Lobby })
		{
			if (item != null)
			{
				item.SetActive(item == part);
			}
		}
	}
}
