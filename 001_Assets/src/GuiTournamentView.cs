using System.Collections.Generic;
using TournamentUtils.Models;
using UnityEngine;

/// <summary>
/// The view of one tournament: its players, its tree, or one game's players with their results,
/// in the result rows of the screen.
/// </summary>
public class GuiTournamentView : MonoBehaviour
{
	public GuiTournamentTree Tree;
	public GuiTournamentGameResultItem[] ResultItems;

	public GuiTournamentViewState State { get; private set; }

	public void LoadTournament(Tournament tournament, GuiTournamentViewState viewState)
	{
		State = viewState;
		Tree.gameObject.SetActive(viewState == GuiTournamentViewState.Tree);
		if (viewState == GuiTournamentViewState.Tree)
		{
			ShowRows(0);
			Tree.TournamentView = this;
			Tree.LoadTournament(tournament);
		}
		else
		{
			ShowPlayers(tournament.Players);
		}
	}

	/// <summary>
	/// One game: its results by place once it has them, else its players in seat order.
	/// </summary>
	public void LoadGameView(TournamentGame game)
	{
		State = GuiTournamentViewState.Players;
		Tree.gameObject.SetActive(false);
		if (game.Results != null && game.Results.Count > 0)
		{
			var results = new List<TournamentGameResult>(game.Results);
			results.Sort((gr1, gr2) => gr1.Place - gr2.Place);
			int count = Mathf.Min(results.Count, ResultItems.Length);
			ShowRows(count);
			for (int index = 0; index < count; index++)
			{
				ResultItems[index].LoadResult(game, results[index]);
			}
		}
		else
		{
			ShowPlayers(game.Players);
		}
	}

	/// <summary>
	/// Players in seat order, with no results yet.
	/// </summary>
	private void ShowPlayers(List<TournamentPlayer> players)
	{
		players = players ?? new List<TournamentPlayer>();
		int count = Mathf.Min(players.Count, ResultItems.Length);
		ShowRows(count);
		for (int index = 0; index < count; index++)
		{
			ResultItems[index].LoadUnknowResult(players[index], index + 1);
		}
	}

	private void ShowRows(int count)
	{
		for (int index = 0; index < ResultItems.Length; index++)
		{
			ResultItems[index].gameObject.SetActive(index < count);
		}
	}
}
