/*
 * Shows the end-of-tournament window for the pilot's last paid tournament and pays out gold when
 * the window is dismissed. Update polls every 120 seconds while Profile.Pilot.LastTournamentCost
 * is above zero and the panel is hidden. It takes the tournament from GuiTournamentUpdater's cache
 * or requests it from the server. GetLastGame then stores the pilot's game with the lowest
 * RoundLevel in lastGame and gameResult, CheckTournamentFinish decides whether the pilot's run is
 * over, and ProcessTournament shows either the win layout or the lose layout. The OK button adds
 * GetGoldByRound gold and zeroes the cost, which stops further polling.
 */
using System.Collections.Generic;
using JsonFx.Json;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using Plugins.ServerClient;
using Plugins.Tournament;
using TournamentUtils.Models;
using UnityEngine;
using Assets.Scripts.Localization;

public class GuiTournamentWin : MonoBehaviour
{
	/// <summary>
	/// Seconds until the next poll in Update. It starts at 0, so the first frame with a pilot polls
	/// at once, and OnCurrentTournamentLoaded sets it back to 0 to force an early poll.
	/// </summary>
	float timerRequest = 0;
	/// <summary>
	/// Cached in Start; its enabled flag doubles as the shown state that Update and OnButtonOkClick
	/// test.
	/// </summary>
	UIPanel panel = null;
	/// <summary>
	/// The pilot's game with the lowest RoundLevel, set by GetLastGame and read by the payout and
	/// layout code.
	/// </summary>
	TournamentUtils.Models.TournamentGame lastGame = null;
	/// <summary>
	/// The pilot's result in lastGame; GetLastGame leaves it unchanged when lastGame has no
	/// Results.
	/// </summary>
	TournamentUtils.Models.TournamentGameResult gameResult = null;
	/// <summary>
	/// Static hand-off between the background deserialization delegate and the completion delegate
	/// in Update; it is cleared once handled.
	/// </summary>
	static TournamentUtils.Models.Tournament processingTournament = null;

	protected void Start()
	{
		// Hide uses panel, so panel must be fetched before the call below.
		panel = GetComponent<UIPanel>();
		Hide();
		ButtonBehavior button = transform.FindChild("Anchor").FindChild("Button Ok").GetComponent<ButtonBehavior>();
		button.ButtonClickEvent += OnButtonOkClick;
		GuiTournamentUpdater.Instance.CurrentTournamentLoaded += OnCurrentTournamentLoaded;
	}

	/// <summary>
	/// Forces a poll on the next Update when the newly loaded current tournament is the pilot's
	/// last tournament and LastTournamentCost is still positive.
	/// </summary>
	private void OnCurrentTournamentLoaded(object sender)
	{
		if (Profile.Pilot != null)
		{
			if (Profile.Pilot.LastTournamentCost > 0 && Profile.Pilot.LastTournamentId == GuiTournamentUpdater.CurrentTournament.Id)
			{
				timerRequest = 0;
			}
		}
	}
	
	/// <summary>
	/// Hidden means moved to z 100 with the panel disabled; Show reverses both with z -100.
	/// </summary>
	private void Hide()
	{
		transform.localPosition = new Vector3(0, 0, 100);
		panel.enabled = false;
	}

	private void Show()
	{
		UILabel okLabel = transform.FindChild("Anchor").FindChild("Button Ok").FindChild("Label").GetComponent<UILabel>();
		GuiTournamentLocalizer.LocalizeLabel(okLabel, LocalizationKey.Ok);
		// Marks the tournament notification as finished while the window is open; OnButtonOkClick
		// sets it back to Empty.
		GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.Finished;
		transform.localPosition = new Vector3(0, 0, -100f);
		panel.enabled = true;
	}
	private void OnButtonOkClick(object sender, System.EventArgs eventargs)
	{
		if (Profile.Pilot == null)
		{
			return;
		}
		// Clicks while the window is hidden are ignored.
		if (panel.enabled)
		{
			if (lastGame != null && gameResult != null)
			{
				// Zeroing the cost right after paying makes the payout happen once and stops
				// Update from polling this tournament again.
				if (Profile.Pilot.LastTournamentCost > 0)
				{
					Profile.Pilot.Gold += GetGoldByRound(lastGame.RoundLevel, gameResult.Place, Profile.Pilot.LastTournamentCost);
					Profile.Pilot.LastTournamentCost = 0;
				}
			}
			Hide();
			GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.Empty;
		}
	}

	/// <summary>
	/// Returns tournamentCost times a multiplier that grows as roundLevel falls: 4 or more gives 0,
	/// 3 gives 1, 2 gives 3, 1 gives 5, and 0 or below gives 10, or 15 when place is 1. For
	/// example, a cost of 100 in round 0 at place 2 pays 100 * (1+2+2+5) = 1000.
	/// </summary>
	public static int GetGoldByRound(int roundLevel, int place, int tournamentCost)
	{
		int mult = 0;
		if (roundLevel < 4)
		{
			mult += 1;
		}
		if (roundLevel < 3)
		{
			mult += 2;
		}
		if (roundLevel < 2)
		{
			mult += 2;
		}
		if (roundLevel < 1)
		{
			mult += 5;
			if (place == 1)
			{
				mult += 5;
			}
		}
		return tournamentCost * mult;
	}
	
	protected void Update()
	{
		if (Profile.Pilot == null)
		{
			return;
		}
		// Only the poll runs on this timer, and each expiry resets it to 120 seconds whether or
		// not a check was made.
		timerRequest -= Time.deltaTime;
		if (timerRequest <= 0)
		{
			// Polls only while an unpaid stake exists and the window is not already open, so an
			// open window is not rebuilt.
			if (Profile.Pilot.LastTournamentCost > 0 && !panel.enabled)
			{
				TournamentUtils.Models.Tournament tournamentDetailed = GuiTournamentUpdater.GetCache(Profile.Pilot.LastTournamentId);
				if (tournamentDetailed == null)
				{
					// On a cache miss the details are fetched asynchronously and the result
					// arrives in a later frame; the timer below is reset immediately regardless.
					TournamentRequests.GetTournamentDetails(Profile.Pilot.LastTournamentId, (WwwRequest sender, string result) =>
					{
						// Responses that arrive after the updater is gone, or while
						// GameContent.Instance exists, are dropped; nothing is cached, so the next
						// poll requests again.
						if (GuiTournamentUpdater.IsInstanceNull)
						{
							return;
						}
						if (GameContent.Instance != null)
						{
							return;
						}
						// The JSON is parsed in the first delegate through
						// WebRequestManager.InvokeInBackgroundThread, and the second delegate then
						// consumes the static processingTournament.
						WebRequestManager.InvokeInBackgroundThread(() =>
						{
							processingTournament = JsonUtils.DeserializeJsonBase<TournamentUtils.Models.Tournament>(result);
						}, () =>
						{
							if (!GuiTournamentUpdater.IsInstanceNull && processingTournament != null)
							{
								if (!processingTournament.HasError)
								{
									// Caching the parsed tournament lets later polls skip the
									// request.
									GuiTournamentUpdater.AddToCache(processingTournament);
									// GetLastGame must run before CheckTournamentFinish and
									// ProcessTournament, because both read lastGame and
									// gameResult.
									GetLastGame(processingTournament);
									if (CheckTournamentFinish(processingTournament))
									{
										ProcessTournament(processingTournament);
									}
								}
								else
								{
									Debug.Log(processingTournament.Error);
								}
								processingTournament = null;
							}
						});
					});
				}
				else
				{
					GetLastGame(tournamentDetailed);
					if (CheckTournamentFinish(tournamentDetailed))
					{
						ProcessTournament(tournamentDetailed);
					}
				}
			}
			timerRequest = 120;
		}
	}

	/// <summary>
	/// True when the status is Finished, or when any game sits at a lower RoundLevel than lastGame.
	/// Since lastGame is the pilot's lowest round, such a game means play has moved on without the
	/// pilot. Returns false when lastGame or Games is null and the status is not Finished.
	/// </summary>
	private bool CheckTournamentFinish(TournamentUtils.Models.Tournament tournamentDetailed)
	{
		if (tournamentDetailed.Status == TournamentStatus.Finished)
		{
			return true;
		}
		bool result = false;
		if (lastGame != null && tournamentDetailed.Games != null)
		{
			foreach (TournamentUtils.Models.TournamentGame tournamentGame in tournamentDetailed.Games)
			{
				if (tournamentGame.RoundLevel < lastGame.RoundLevel)
				{
					result = true;
					break;
				}
			}
		}
		return result;
	}
	private void ProcessTournament(TournamentUtils.Models.Tournament tournament)
	{
		// Needs both lastGame and gameResult, so a tournament without the pilot's result shows
		// nothing.
		if (Profile.Pilot == null || tournament.Games == null || lastGame == null || gameResult == null)
		{
			return;
		}
		Show();
		FillHeader(tournament);
		// RoundLevel 0, or place 3 in round 1, shows the win layout with the place. Every other
		// case shows the lose layout with the round reached; for example, round 2 place 1 goes to
		// ShowLoseEnd.
		if (lastGame.RoundLevel == 0 || ( lastGame.RoundLevel == 1 && gameResult.Place == 3))
		{
			ShowFinalWin();
		}
		else
		{
			ShowLoseEnd();
		}
	}

	private void GetLastGame(TournamentUtils.Models.Tournament tournament)
	{
		if (Profile.Pilot == null || tournament.Games == null)
		{
			return;
		}
		// Matches the pilot by both Profile.UserId and pilot name; when no game matches, lastGame
		// and gameResult keep their old values.
		List<TournamentUtils.Models.TournamentGame> games = tournament.Games.FindAll(g => g.Players.Exists(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name));
		if (games.Count > 0)
		{
			// Ascending RoundLevel, so games[0] is the pilot's lowest level; for example, games at
			// levels 3, 2 and 1 give level 1.
			games.Sort((g1, g2) => g1.RoundLevel - g2.RoundLevel);
			lastGame = games[0];
			if (lastGame.Results != null)
			{
				TournamentUtils.Models.TournamentPlayer lastGamePlayer = lastGame.Players.Find(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name);
				// If the pilot has no entry in Results, gameResult becomes null and
				// ProcessTournament returns early.
				gameResult = lastGame.Results.Find(gr => gr.PlayerId == lastGamePlayer.Id);
			}
		}
	}

	private void ShowLoseEnd()
	{
		Transform trans = transform.FindChild("Anchor");
		HideWin(trans);
		ShowLoseHeader(trans);

		ShowLoseStake(trans);
	}

	private void ShowLoseStake(Transform trans)
	{
		trans.FindChild("Lose Gold 1").gameObject.SetActive(true);
		trans.FindChild("Lose Gold 2").gameObject.SetActive(true);
		trans.FindChild("Lose Label 1").gameObject.SetActive(true);
		trans.FindChild("Lose Label 2").gameObject.SetActive(true);
		trans.FindChild("Lose Label 3").gameObject.SetActive(true);

		UILabel label1 = trans.FindChild("Lose Label 1").GetComponent<UILabel>();
		UILabel label2 = trans.FindChild("Lose Label 2").GetComponent<UILabel>();
		UILabel label3 = trans.FindChild("Lose Label 3").GetComponent<UILabel>();
		Transform gold1 = trans.FindChild("Lose Gold 1");
		Transform gold2 = trans.FindChild("Lose Gold 2");
		GuiTournamentLocalizer.LocalizeLabel(label1, LocalizationKey.Stake);
		// label2 reads the cost, the TournamentGain text and the round name, ending with "=";
		// label3 holds the payout for that round.
		GuiTournamentLocalizer.LocalizeLabel(label2, Profile.Pilot.LastTournamentCost + LocalizationManager.ToLocalizedString(LocalizationKey.TournamentGain) + GetGain() + " =");
		GuiTournamentLocalizer.LocalizeLabel(label3, GetGoldByRound(lastGame.RoundLevel, gameResult.Place, Profile.Pilot.LastTournamentCost).ToString());

		Vector3 pos = label2.transform.localPosition;
		// Width is scale times relativeSize, so the texts must be set before this layout runs.
		float label2Width = label2.cachedTransform.localScale.x * label2.relativeSize.x;
		// label2 stays in place and the other items are laid out around it. gold1 goes half its
		// width plus 10 to the left, with label1 11 beyond; gold2 goes half its width plus 11 to
		// the right, with label3 9 beyond. With a width of 100 and label2 at x 0, the positions
		// are gold1 -60, label1 -71, gold2 61 and label3 70.
		pos.x -= label2Width * 0.5f + 10;
		gold1.localPosition = pos;

		pos.x -= 11;
		label1.transform.localPosition = pos;

		pos = label2.transform.localPosition;
		pos.x += label2Width * 0.5f + 11f;
		gold2.localPosition = pos;

		pos.x += 9f;
		label3.transform.localPosition = pos;
	}

	private void ShowLoseHeader(Transform trans)
	{
		UILabel labelHeader = trans.FindChild("Label Header").GetComponent<UILabel>();
		GuiTournamentLocalizer.LocalizeLabel(labelHeader, LocalizationManager.ToLocalizedString(LocalizationKey.TournamentGainHeader) + GetGain());
	}

	/// <summary>
	/// Maps RoundLevel 4 and 5, 3, 2 and 1 to round names; any other level, including 0, returns an
	/// empty string.
	/// </summary>
	private string GetGain()
	{
		string gain = string.Empty;
		switch (lastGame.RoundLevel)
		{
			case 4:
			case 5:
				gain = LocalizationManager.ToLocalizedString(LocalizationKey.RoundSelection);
				break;
			case 3:
				gain = LocalizationManager.ToLocalizedString(LocalizationKey.RoundFinal8);
				break;
			case 2:
				gain = LocalizationManager.ToLocalizedString(LocalizationKey.RoundFinal4);
				break;
			case 1:
				gain = LocalizationManager.ToLocalizedString(LocalizationKey.RoundFinal2);
				break;
		}
		return gain;
	}

	/// <summary>
	/// Hides every element of the win layout, including all three place icons; ShowWinPlace turns
	/// them back on.
	/// </summary>
	private static void HideWin(Transform trans)
	{
		trans.FindChild("Icon").gameObject.SetActive(false);
		trans.FindChild("Icon Background").gameObject.SetActive(false);
		trans.FindChild("Icon Border").gameObject.SetActive(false);
		trans.FindChild("Icon Gold 1").gameObject.SetActive(false);
		trans.FindChild("Icon Gold 2").gameObject.SetActive(false);
		trans.FindChild("Icon Label 1").gameObject.SetActive(false);
		trans.FindChild("Icon Label 2").gameObject.SetActive(false);
		trans.FindChild("Icon Label 3").gameObject.SetActive(false);
		trans.FindChild("Icon Label 4").gameObject.SetActive(false);
		trans.FindChild("Icon Place 1").gameObject.SetActive(false);
		trans.FindChild("Icon Place 2").gameObject.SetActive(false);
		trans.FindChild("Icon Place 3").gameObject.SetActive(false);
	}

	private void ShowFinalWin()
	{
		Transform trans = transform.FindChild("Anchor");
		// Order matters: ShowWinPlace writes the text of Icon Label 3 before ShowWinStake measures
		// its width.
		HideLose(trans);
		ShowWinPlace(trans);
		ShowWinStake(trans);
	}

	private void ShowWinStake(Transform trans)
	{
		UILabel label1 = trans.FindChild("Icon Label 1").GetComponent<UILabel>();
		UILabel label2 = trans.FindChild("Icon Label 2").GetComponent<UILabel>();
		UILabel label3 = trans.FindChild("Icon Label 3").GetComponent<UILabel>();
		UILabel label4 = trans.FindChild("Icon Label 4").GetComponent<UILabel>();
		Transform gold1 = trans.FindChild("Icon Gold 1");
		Transform gold2 = trans.FindChild("Icon Gold 2");
		GuiTournamentLocalizer.LocalizeLabel(label1, LocalizationKey.Stake);
		GuiTournamentLocalizer.LocalizeLabel(label2, Profile.Pilot.LastTournamentCost.ToString());
		GuiTournamentLocalizer.LocalizeLabel(label4, GetGoldByRound(lastGame.RoundLevel, gameResult.Place, Profile.Pilot.LastTournamentCost).ToString());

		// Positions grow rightward from label1 and label3. Each gold icon goes at its label's
		// width plus 12, and the following label goes 9 further on.
		Vector3 pos = label1.transform.localPosition;
		pos.x += label1.cachedTransform.localScale.x * label1.relativeSize.x + 12;
		gold1.localPosition = pos;
		
		pos.x += 9;
		label2.transform.localPosition = pos;
		pos = label3.transform.localPosition;
		pos.x += label3.cachedTransform.localScale.x * label3.relativeSize.x + 12;
		gold2.localPosition = pos;

		pos.x += 9;
		label4.transform.localPosition = pos;
	}

	private static void HideLose(Transform trans)
	{
		trans.FindChild("Lose Gold 1").gameObject.SetActive(false);
		trans.FindChild("Lose Gold 2").gameObject.SetActive(false);
		trans.FindChild("Lose Label 1").gameObject.SetActive(false);
		trans.FindChild("Lose Label 2").gameObject.SetActive(false);
		trans.FindChild("Lose Label 3").gameObject.SetActive(false);
	}

	private void ShowWinPlace(Transform trans)
	{
		trans.FindChild("Icon").gameObject.SetActive(true);
		trans.FindChild("Icon Background").gameObject.SetActive(true);
		trans.FindChild("Icon Border").gameObject.SetActive(true);
		trans.FindChild("Icon Gold 1").gameObject.SetActive(true);
		trans.FindChild("Icon Gold 2").gameObject.SetActive(true);
		trans.FindChild("Icon Label 1").gameObject.SetActive(true);
		trans.FindChild("Icon Label 2").gameObject.SetActive(true);
		trans.FindChild("Icon Label 3").gameObject.SetActive(true);
		trans.FindChild("Icon Label 4").gameObject.SetActive(true);
		Transform place1 = trans.FindChild("Icon Place 1");
		Transform place2 = trans.FindChild("Icon Place 2");
		Transform place3 = trans.FindChild("Icon Place 3");
		UILabel labelHeader = trans.FindChild("Label Header").GetComponent<UILabel>();
		UILabel label3 = trans.FindChild("Icon Label 3").GetComponent<UILabel>();
		place1.gameObject.SetActive(false);
		place2.gameObject.SetActive(false);
		place3.gameObject.SetActive(false);
		// Places other than 1 to 3 show no place icon and fall back to the First text.
		LocalizationKey type = LocalizationKey.First;
		switch (gameResult.Place)
		{
			case 1:
				place1.gameObject.SetActive(true);
				type = LocalizationKey.First;
				break;
			case 2:
				place2.gameObject.SetActive(true);
				type = LocalizationKey.Second;
				break;
			case 3:
				place3.gameObject.SetActive(true);
				type = LocalizationKey.Third;
				break;
		}
		GuiTournamentLocalizer.LocalizeLabel(labelHeader, string.Format("{0} {1} {2}", LocalizationManager.ToLocalizedString(LocalizationKey.YouHave), LocalizationManager.ToLocalizedString(type), LocalizationManager.ToLocalizedString(LocalizationKey.Place)));
		GuiTournamentLocalizer.LocalizeLabel(label3, string.Format("{0} {1} =", LocalizationManager.ToLocalizedString(type), LocalizationManager.ToLocalizedString(LocalizationKey.Place)));
	}

	private void FillHeader(TournamentUtils.Models.Tournament tournament)
	{
		UILabel nameLabel = transform.FindChild("Anchor").FindChild("Label Name").GetComponent<UILabel>();
		GuiTournamentLocalizer.LocalizeLabel(nameLabel, tournament.Name);
	}
}
