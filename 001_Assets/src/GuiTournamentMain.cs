using System.Collections.Generic;
using TournamentUtils.Models;
using UnityEngine;

/// <summary>
/// The tournament screen: the list of the tournaments (TournamentItems, one button each), the info
/// panel of the tournament chosen, the view of its players, tree or one game, and the lobby while a
/// tournament game is joined. The status bar and the info panel switch between them. The screen is
/// drawn by its UIPanel: hidden, its scripts keep running.
/// </summary>
public class GuiTournamentMain : MonoBehaviour
{
	private static GuiTournamentMain instance;

	public GuiTournamentViewInfo TournamentInfo;
	public GuiTournamentView TournamentView;
	public GameObject Lobby;
	public GameObject TournamentList;
	public ButtonBehavior[] TournamentItems = new ButtonBehavior[0];

	private UIPanel panel;
	private List<Tournament> listed;

	public GuiTournamentMainState State { get; private set; }

	/// <summary>
	/// Whether the tournament screen is on the screen.
	/// </summary>
	public static bool IsShown
	{
		get { return instance != null && instance.gameObject.activeInHierarchy && instance.panel.enabled; }
	}

	/// <summary>
	/// Opens the tournament screen on the list of the tournaments (the main menu's tournament button).
	/// </summary>
	public static void Show()
	{
		if (instance != null)
		{
			instance.GoToBaseState(false);
		}
	}

	/// <summary>
	/// Takes the tournament screen off the screen.
	/// </summary>
	public static void Hide()
	{
		if (instance != null)
		{
			instance.State = GuiTournamentMainState.None;
			instance.panel.enabled = false;
		}
	}

	/// <summary>
	/// Back to the tournaments: the ones the player is registered for, else the ones he can join,
	/// listed. With showTournament the info panel opens on the one he is registered for, or on the
	/// only one available when he is in none; else nothing is chosen.
	/// </summary>
	public void GoToBaseState(bool showTournament)
	{
		Open();
		ShowPart(TournamentList);
		Tournament tournament = GuiTournamentUpdater.CurrentTournament;
		State = tournament != null ? GuiTournamentMainState.ActiveTournaments : GuiTournamentMainState.AvailableTournaments;
		listed = tournament != null ? GuiTournamentUpdater.Instance.ActiveTournaments : GuiTournamentUpdater.Instance.AvailableTournaments;
		if (tournament == null && listed != null && listed.Count == 1)
		{
			tournament = listed[0];
		}

		if (showTournament && tournament != null)
		{
			ShowTournament(tournament);
		}
		else
		{
			GuiTournamentUpdater.Instance.SelectedTournament = null;
			ShowList();
		}
	}

	/// <summary>
	/// Opens the list of a tournament's players or its tree.
	/// </summary>
	public void LoadTournamentInfo(Tournament tournament, GuiTournamentViewState viewState)
	{
		Open();
		ShowPart(TournamentView.gameObject);
		TournamentView.LoadTournament(tournament, viewState);
		State = GuiTournamentMainState.TournamentInfo;
	}

	/// <summary>
	/// Opens one game of a tournament: its players and, once played, their results.
	/// </summary>
	public void LoadTournamentInfoWithGame(Tournament tournament, TournamentGame game)
	{
		Open();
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
		Open();
		ShowPart(Lobby);
		State = GuiTournamentMainState.Lobby;
	}

	protected void Awake()
	{
		instance = this;
		panel = GetComponent<UIPanel>() ?? gameObject.AddComponent<UIPanel>();
		for (int index = 0; index < TournamentItems.Length; index++)
		{
			int item = index;
			TournamentItems[index].ButtonClickEvent += (sender, eventArgs) => ShowTournament(listed[item]);
		}
	}

	/// <summary>
	/// The list follows the tournaments as they load. The menu opens on the tournament screen when
	/// the player chose to play his tournament game from a match.
	/// </summary>
	protected void Start()
	{
		GuiTournamentUpdater.Instance.ActiveTournamentsLoaded += OnTournamentsLoaded;
		GuiTournamentUpdater.Instance.AvailableTournamentsLoaded += OnTournamentsLoaded;
		if (CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake)
		{
			CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake = false;
			GoToBaseState(true);
		}
	}

	private void OnTournamentsLoaded(object sender)
	{
		if (IsShown && (State == GuiTournamentMainState.ActiveTournaments || State == GuiTournamentMainState.AvailableTournaments))
		{
			GoToBaseState(false);
		}
	}

	protected void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	private void Open()
	{
		gameObject.SetActive(true);
		panel.enabled = true;
	}

	/// <summary>
	/// The info panel on one tournament, chosen.
	/// </summary>
	private void ShowTournament(Tournament tournament)
	{
		ShowPart(TournamentInfo.gameObject);
		TournamentInfo.LoadTournament(tournament, this);
		TournamentInfo.SelectTournament();
		State = GuiTournamentMainState.TournamentInfo;
	}

	/// <summary>
	/// One item a tournament listed, named after it; the items left over are hidden.
	/// </summary>
	private void ShowList()
	{
		for (int index = 0; index < TournamentItems.Length; index++)
		{
			bool isShown = listed != null && index < listed.Count;
			TournamentItems[index].gameObject.SetActive(isShown);
			if (isShown)
			{
				GuiTournamentLocalizer.LocalizeLabel(TournamentItems[index].transform.FindChild("Label").GetComponent<UILabel>(), listed[index].Name);
			}
		}
	}

	/// <summary>
	/// Shows one part of the screen (or none) and hides the others.
	/// </summary>
	private void ShowPart(GameObject part)
	{
		foreach (GameObject item in new[] { TournamentInfo != null ? TournamentInfo.gameObject : null, TournamentView != null ? TournamentView.gameObject : null, Lobby, TournamentList })
		{
			if (item != null)
			{
				item.SetActive(item == part);
			}
		}
	}
}
