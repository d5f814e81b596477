/*
 * Drives one status label and one action button on the tournament screen, picking their text and
 * click handler from the state held in GuiTournamentUpdater. Updater events and a once-per-second
 * poll in Update all lead to one of three paths. The list path runs when nothing is selected or
 * joined, the current-tournament path when a tournament is joined, and the selected-tournament
 * path otherwise. Each path stores the click handler in actionFunction and its targets in
 * tournamentToLoad, tournamentToRegister and gameToLoad, which the button reads later. Registering
 * and unregistering send requests, charge or refund the pilot's gold through LastTournamentCost,
 * then ask the updater to reload. The class also writes the menu notification's time-left text and
 * status.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Plugins;
using Plugins.GameCenter.Web;
using Plugins.Tournament;

using UnityUtils;
using Assets.Scripts.Device;
using Assets.Scripts.Localization;
using TournamentUtils.Models;

public class GuiTournamentStatus : MonoBehaviour
{
	public UIButton ButtonStatusAction;
	public UILabel LabelStatusAction;
	public UILabel LabelStatusDescription;
	
	public GuiTournamentMain TournamentMain;

	private delegate void ActionButtonFunction();
	/// <summary>
	/// Handler the single status button runs. Each status path replaces it, and while it is null a
	/// click does nothing.
	/// </summary>
	private ActionButtonFunction actionFunction;
	/// <summary>
	/// Target of the go-to-game and unregister actions. DoRegister also reads it to record
	/// LastTournamentId.
	/// </summary>
	private Tournament tournamentToLoad;
	/// <summary>
	/// Set only when the selected tournament passes its requirements check, and read by DoRegister.
	/// </summary>
	private Tournament tournamentToRegister;
	private TournamentGame gameToLoad;

	/// <summary>
	/// Seconds left until the next poll. It starts at 0, so the first Update refreshes at once.
	/// </summary>
	private float updateTimer = 0;

	/// <summary>
	/// Shows the updating text with the button hidden until data arrives. Both list events share
	/// OnTournamentsLoaded because it reads updater state, not the sender.
	/// </summary>
	protected void Start()
	{
		ShowActionButton(false);
		GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusUpdating);

		ButtonStatusAction.GetComponent<ButtonBehavior>().ButtonClickEvent += OnStatusActionButtonClick;

		GuiTournamentUpdater.Instance.AvailableTournamentsLoaded += OnTournamentsLoaded;
		GuiTournamentUpdater.Instance.ActiveTournamentsLoaded += OnTournamentsLoaded;
		GuiTournamentUpdater.Instance.CurrentTournamentLoaded += OnCurrentTournamentLoaded;
		GuiTournamentUpdater.Instance.SelectedTournamentLoaded += OnSelectedTournamentLoaded;
	}

	protected void Update()
	{
		updateTimer -= Time.deltaTime;
		if(updateTimer <= 0)
		{
			// Adding 1 instead of resetting keeps the average period at one second, so -0.2
			// becomes 0.8. After a long frame, such as -3.5, the poll fires on following frames
			// until the timer is back above zero.
			updateTimer ++;
			// Re-runs the whole status choice every second, so a state that depends on the clock,
			// such as a game start time passing, updates without waiting for an updater event.
			OnTournamentsLoaded(null);

			if(GuiTournamentUpdater.CurrentTournament != null && GuiTournamentUpdater.CurrentTournament.Status == TournamentStatus.Registration)
			{
				DateTime startTime = DateTime.SpecifyKind(GuiTournamentUpdater.CurrentTournament.StartTime, DateTimeKind.Utc).ToLocalTime();
				// StartTime is treated as UTC. Adding the millisecond TimeOffset applies the same
				// correction that UpdateStartedGame makes by subtracting it from now.
				TimeSpan timeLeft = startTime - DateTime.Now + TimeSpan.FromMilliseconds(GuiTournamentUpdater.TimeOffset);

				// Example: 1.5 days shows "1" plus the days word. Exactly 1.0 days is not greater
				// than 1, so it falls to hours and shows 24. Thirty seconds is rounded up to 1
				// minute. Once timeLeft is zero or less no branch runs, and the last text stays.
				if(timeLeft.TotalDays > 1)
				{
					GuiMenuTournamentNotification.TournamentTimeLeft = string.Format("{0}{1}", (int)timeLeft.TotalDays, LocalizationManager.ToLocalizedString(LocalizationKey.Days));
				}
				else if(timeLeft.TotalHours > 1)
				{
					GuiMenuTournamentNotification.TournamentTimeLeft = string.Format("{0}{1}", (int)timeLeft.TotalHours, LocalizationManager.ToLocalizedString(LocalizationKey.Hours));
				}
				else if(timeLeft.TotalMinutes > 0)
				{
					GuiMenuTournamentNotification.TournamentTimeLeft = string.Format("{0}{1}", (int)Math.Ceiling(timeLeft.TotalMinutes), LocalizationManager.ToLocalizedString(LocalizationKey.Minutes));
				}
			}
			else
			{
				// The text is cleared when there is no joined tournament or it has left
				// registration.
				GuiMenuTournamentNotification.TournamentTimeLeft = string.Empty;
			}
		}
	}

	/// <summary>
	/// A joined tournament takes priority over a selected one. The fallback does nothing if both
	/// are null.
	/// </summary>
	private void OnSelectedTournamentLoaded(object sender)
	{
		// ignore selected tournament notification if current tournament updated
		if(GuiTournamentUpdater.CurrentTournament == null && GuiTournamentUpdater.Instance.SelectedTournament != null)
		{
			UpdateSelectedTournamentStatus();
		}
		else
		{
			OnCurrentTournamentLoaded(sender);
		}
	}

	private void OnCurrentTournamentLoaded(object sender)
	{
		if(GuiTournamentUpdater.CurrentTournament != null)
		{
			UpdateCurrentTournamentStatus();
		}
	}
	
	/// <summary>
	/// The sender is unused, which lets Update call this with null. Priority is current tournament,
	/// then selected tournament, then the available list.
	/// </summary>
	private void OnTournamentsLoaded(object sender)
	{
		//if no tournament selected and no current tournament
		if(GuiTournamentUpdater.Instance.SelectedTournament == null &&
		   GuiTournamentUpdater.CurrentTournament == null)
		{
			UpdateTournamentsStatus();
		}
		//if applied to tournament
		else if(GuiTournamentUpdater.CurrentTournament != null)
		{
			UpdateCurrentTournamentStatus();
		}
		//if tournament selected and no current tournament
		else
		{
			UpdateSelectedTournamentStatus();
		}
	}

	private void ActionFunctionGoToTournament()
	{
		TournamentMain.GoToBaseState(true);
	}

	/// <summary>
	/// tournamentToLoad and gameToLoad are set beforehand by UpdateFinishedGame or
	/// UpdateAnnouncedGame.
	/// </summary>
	private void ActionFunctionGoToGame()
	{
		TournamentMain.LoadTournamentInfoWithGame(tournamentToLoad, gameToLoad);
	}

	private void ActionFunctionPlay()
	{
		// Disables and hides the button before connecting. It stays hidden until a later status
		// pass shows it again.
		ShowActionButton(false);

		TournamentMain.LoadLobbyScreen();
		NetworkManager.ConnectTournament(gameToLoad);
        GuiTournamentUpdater.LoadCurrentTournamentInfo(false);
	}

	private static void ActionFunctionCheckRequirements()
	{
		GuiTournamentMessage.Instance.ShowOk(LocalizationManager.ToLocalizedString(LocalizationKey.MessageCheckRequirements), null);
	}

	private void ActionFunctionRegister()
	{
		// DoRegister runs only if the player confirms; a no answer does nothing.
		GuiTournamentMessage.Instance.ShowYesNo(LocalizationManager.ToLocalizedString(LocalizationKey.MessageRegistrationConfirm),
		                                        DoRegister, null);
	}

	private void DoRegister()
	{
		// Without a pilot there is no name to register, so nothing is sent and the button keeps
		// its state.
		if(Profile.Pilot == null) return;

		ShowActionButton(false);

		TournamentRequests.RegisterOnTournament(Profile.UserId, Profile.Pilot.Name, tournamentToRegister.Id, CommonGameObject.PushToken, Options.GameVersionTypeByBundle == VersionType.Hd,
		                                        delegate(WwwRequest sender, string result)
		                                        {
													// On a transport error the button stays hidden until
													// the next one-second poll rebuilds the status.
													if(sender.HasError)
													{
														GuiTournamentMessage.Instance.ShowOk(sender.Error, null);
														return;
													}

													JsonBase json = JsonUtils.DeserializeJsonBase<JsonBase>(result);
													
													if(!json.HasError)
													{
                                                        // CurrentTournament must be set first, because
                                                        // GetMoneyForRegistration reads the price from it.
                                                        // tournamentToLoad was set to the same selected
                                                        // tournament by UpdateSelectedTournamentStatus.
                                                        GuiTournamentUpdater.CurrentTournament = GuiTournamentUpdater.Instance.SelectedTournament;
                                                        GetMoneyForRegistration();
														Profile.Pilot.LastTournamentId = tournamentToLoad.Id;

                                                        // Reloads the active list and the selected
                                                        // tournament so the joined state replaces the
                                                        // registration prompt.
                                                        GuiTournamentUpdater.LoadActiveTournaments(true);

                                                        GuiTournamentUpdater.LoadSelectedTournamentInfo();
													}
													else
													{
														GuiTournamentMessage.Instance.ShowOk(json.Error, null);
														Debug.Log(json.Error);
													}
												});
	}

	/// <summary>
	/// Charges the price only while LastTournamentCost is 0, which marks that nothing has been
	/// paid. Example: price 50 and gold 200 give gold 150 and cost 50, and a second call changes
	/// nothing. With no requirements or no price nothing is charged and the cost stays 0.
	/// </summary>
	private static void GetMoneyForRegistration()
	{
        if (GuiTournamentUpdater.CurrentTournament != null && GuiTournamentUpdater.CurrentTournament.Requirements != null)
		{
			if(GuiTournamentUpdater.CurrentTournament.Requirements.Price.HasValue && Profile.Pilot.LastTournamentCost == 0)
			{
				Profile.Pilot.Gold -= (int)GuiTournamentUpdater.CurrentTournament.Requirements.Price.Value;
				Profile.Pilot.LastTournamentCost = (int)GuiTournamentUpdater.CurrentTournament.Requirements.Price.Value;
			}
		}
	}

	/// <summary>
	/// Refunds exactly the recorded cost, then zeroes it so a repeated refund adds nothing.
	/// </summary>
	private static void MoneyBack()
	{
		if(Profile.Pilot.LastTournamentCost > 0)
		{
			Profile.Pilot.Gold += Profile.Pilot.LastTournamentCost;
			Profile.Pilot.LastTournamentCost = 0;
		}
	}

	private void ActionFunctionUnregister()
	{
		// DoUnregister runs only on yes. The button reaches this for both the unregister and the
		// money-back labels.
		GuiTournamentMessage.Instance.ShowYesNo(LocalizationManager.ToLocalizedString(LocalizationKey.MessageUnregistrationConfirm), DoUnregister, null);
	}

	private void DoUnregister()
	{
		if(Profile.Pilot == null) return;

		ShowActionButton(false);

		// tournamentToLoad here is the current tournament, set by UpdateCurrentTournamentStatus
		// before it chose this action.
		TournamentRequests.UnregisterFromTournament(Profile.UserId, Profile.Pilot.Name, tournamentToLoad.Id,
		                                            delegate(WwwRequest sender, string result)
		                                            {
														JsonBase json = JsonUtils.DeserializeJsonBase<JsonBase>(result);
														
														if(!json.HasError)
														{
                                                            // Refunds first, then drops the current tournament
                                                            // from the cache and clears it before reloading.
                                                            // Later status passes then fall through to the
                                                            // selected or list path. On a JSON error the failure
                                                            // is only logged.
                                                            MoneyBack();

                                                            GuiTournamentUpdater.RemoveFromCache(GuiTournamentUpdater.CurrentTournament);
                                                            GuiTournamentUpdater.CurrentTournament = null;

                                                            GuiTournamentUpdater.LoadActiveTournaments(true);

															TournamentMain.GoToBaseState(false);
														}
														else
														{
															Debug.Log(json.Error);
														}
													});
	}

	private void OnStatusActionButtonClick(object sender, EventArgs eventargs)
	{
		if(actionFunction != null)
		{
			actionFunction();
		}
	}

	/// <summary>
	/// Toggles interactivity together with the visuals. It needs child objects named Label,
	/// Background and Border under the button.
	/// </summary>
	private void ShowActionButton(bool isShow)
	{
		ButtonStatusAction.isEnabled = isShow;
		ButtonStatusAction.transform.FindChild("Label").gameObject.SetActive(isShow);
		ButtonStatusAction.transform.FindChild("Background").gameObject.SetActive(isShow);
		ButtonStatusAction.transform.FindChild("Border").gameObject.SetActive(isShow);
	}

	/// <summary>
	/// Assumes CurrentTournament is non-null, which both callers check. A Finished notification is
	/// sticky; any other value is reset to Empty before the new state is chosen.
	/// </summary>
	private void UpdateCurrentTournamentStatus()
	{
		if(GuiMenuTournamentNotification.TournamentStatusToDraw != GuiMenuTournamentNotification.TournamentStatus.Finished)
		{
			GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.Empty;
		}

		if(GuiTournamentUpdater.CurrentTournament.Status == TournamentStatus.Registration || GuiTournamentUpdater.CurrentTournament.Status == TournamentStatus.Canceled)
		{
			if(GuiTournamentUpdater.CurrentTournament.Status == TournamentStatus.Registration)
			{
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, 
				                                     string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.StatusRegistered), 
				              							 		   LocalizationManager.ToLocalizedString(LocalizationKey.Tournament).ToLower()));
			}
			else
			{
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, 
				                                     string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.StatusCanceled), 
				              							 		   LocalizationManager.ToLocalizedString(LocalizationKey.Tournament)));
			}

			// When another tournament, or none, is selected, the button only navigates to the
			// joined tournament. Unregistering is offered only while viewing that same tournament.
			if(GuiTournamentUpdater.Instance.SelectedTournament == null || GuiTournamentUpdater.Instance.SelectedTournament.Id != GuiTournamentUpdater.CurrentTournament.Id)
			{
				ShowActionButton(true);
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionGoToTournament);
				tournamentToLoad = GuiTournamentUpdater.CurrentTournament;
				actionFunction = ActionFunctionGoToTournament;
			}
			else
			{
				ShowActionButton(true);

				if(GuiTournamentUpdater.CurrentTournament.Status == TournamentStatus.Canceled && GuiTournamentUpdater.CurrentTournament.Requirements != null)
				{
                    // The money-back label appears for a cancelled paid tournament with a recorded
                    // cost. Every label in this branch still runs ActionFunctionUnregister, whose
                    // success path calls MoneyBack.
                    if (GuiTournamentUpdater.CurrentTournament.Requirements.Price.HasValue && Profile.Pilot.LastTournamentCost > 0)
					{
						GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionMoneyBack);
					}
					else
					{
						GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionUnregister);
					}
				}
				else
				{
					GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionUnregister);
				}
				tournamentToLoad = GuiTournamentUpdater.CurrentTournament;
				actionFunction = ActionFunctionUnregister;
			}
		}
		else
		{
			// Any status other than Registration or Canceled is treated as a tournament in play.
			UpdateTournamentGameStatus();
		}
	}

	/// <summary>
	/// Shows the state of one of the pilot's games in the current tournament. A game is the pilot's
	/// only when both UserId and PilotName match a player. Exceptions are logged, and the label and
	/// button keep their previous state.
	/// </summary>
	private void UpdateTournamentGameStatus()
	{
		if(GuiMenuTournamentNotification.TournamentStatusToDraw != GuiMenuTournamentNotification.TournamentStatus.Finished)
		{
			GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.Empty;
		}
		
		if(Profile.Pilot == null) return;

		try
		{
			if(GuiTournamentUpdater.CurrentTournament.Games != null)
			{
				List<TournamentGame> list = GuiTournamentUpdater.CurrentTournament.Games
																				  .Where(g => g.Players != null && 
																						 		g.Players.Find(p => p.UserId == Profile.UserId && 
																						 							p.PilotName == Profile.Pilot.Name) != null)
																				  .ToList();

				// Sorts by RoundLevel in descending order, so the last element has the lowest
				// RoundLevel. Example: rounds 3, 1, 2 sort to 3, 2, 1 and game 1 is picked.
				list.Sort((g1, g2) => g2.RoundLevel - g1.RoundLevel);

				if(list.Count > 0)
				{
					TournamentGame game = list[list.Count - 1];
					
					// Game statuses other than these three change nothing.
					switch(game.Status)
					{
					case TournamentGameStatus.Announced:
						UpdateAnnouncedGame(game);
						break;
					case TournamentGameStatus.Finished:
						UpdateFinishedGame(GuiTournamentUpdater.CurrentTournament, game);
						break;
					case TournamentGameStatus.Started:
						UpdateStartedGame(game);
						break;
					}
				}
			}
		}
		catch(Exception e)
		{
			Debug.Log(e.Message);
		}
	}

	private void UpdateStartedGame(TournamentGame game)
	{
		DateTime startTime = DateTime.SpecifyKind(game.StartTime, DateTimeKind.Utc).ToLocalTime();
		// Shifts local now by the updater offset. While that is still before the game start, the
		// game is shown as announced.
		DateTime nowTime = DateTime.Now - TimeSpan.FromMilliseconds(GuiTournamentUpdater.TimeOffset);

		if(nowTime < startTime)
		{
			UpdateAnnouncedGame(game);
			return;
		}

		// Once connected, the player only waits, so the button is hidden.
		if(NetworkManager.IsConnectedToTournamentServer)
		{
			GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusWaitStart);
			ShowActionButton(false);
		}
		else
		{
            // The button always reads Play. The requirements check only decides whether it
            // connects or shows the requirements message.
            if (GuiTournamentViewInfo.CheckAllRequirements(GuiTournamentUpdater.CurrentTournament.Requirements, false))
			{
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusGameStarted);
				actionFunction = ActionFunctionPlay;
			}
			else
			{
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusPlayNotAvailable);
				actionFunction = ActionFunctionCheckRequirements;
			}

			ShowActionButton(true);
			GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionPlay);
			gameToLoad = game;

			GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.Playing;
		}
	}

    /// <summary>
    /// The caller has already checked that tournament.Games is not null.
    /// </summary>
    private void UpdateFinishedGame(Tournament tournament, TournamentGame game)
    {
        bool lose = false;
        // Counts as lost if any game in the whole tournament, not only the pilot's, has a lower
        // RoundLevel than this one. Example: a finished round-2 game alongside a round-1 game is a
        // loss, while a finished game at the lowest round shows results.
        foreach (var t in tournament.Games)
        {
            if (t.RoundLevel < game.RoundLevel)
            {
                lose = true;
                break;
            }
        }

        if (lose)
        {
            GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusLose);
            ShowActionButton(false);
        }
        else
        {
            GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusGameFinished);
            ShowActionButton(true);
            GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionGameResults);

            tournamentToLoad = tournament;
            gameToLoad = game;
            actionFunction = ActionFunctionGoToGame;
        }
	}

	/// <summary>
	/// The button opens the game's info through ActionFunctionGoToGame, with the current tournament
	/// as its target.
	/// </summary>
	private void UpdateAnnouncedGame(TournamentGame game)
	{
		GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusGameAnnounced);
		ShowActionButton(true);
		GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionGameInfo);
		
		tournamentToLoad = GuiTournamentUpdater.CurrentTournament;
		gameToLoad = game;
		
		actionFunction = ActionFunctionGoToGame;

		GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.Anounced;
	}

	/// <summary>
	/// Assumes SelectedTournament is non-null, which both callers check.
	/// </summary>
	private void UpdateSelectedTournamentStatus()
	{
		if(GuiMenuTournamentNotification.TournamentStatusToDraw != GuiMenuTournamentNotification.TournamentStatus.Finished)
		{
			GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.Empty;
		}

		if(GuiTournamentUpdater.Instance.SelectedTournament.Status == TournamentStatus.Registration)
		{
			try
			{
                // If the requirements pass, the button registers; otherwise it is hidden with a
                // not-available text.
                if (GuiTournamentViewInfo.CheckAllRequirements(GuiTournamentUpdater.Instance.SelectedTournament.Requirements, true))
				{
					GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, 
					                                     string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.StatusRegistration), 
					              							 			   LocalizationManager.ToLocalizedString(LocalizationKey.Tournament).ToLower()));
					tournamentToRegister = GuiTournamentUpdater.Instance.SelectedTournament;
					actionFunction = ActionFunctionRegister;
					
					ShowActionButton(true);
					
					GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionRegister);
				}
				else
				{
					GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusRegistrationNotAvailable);
					ShowActionButton(false);
				}
			}
			catch(Exception e)
			{
				Debug.Log(e.Message);
			}
			
			// Set outside the try, so the target is recorded even when the requirements check
			// throws.
			tournamentToLoad = GuiTournamentUpdater.Instance.SelectedTournament;

			// The New notification is not shown while a Finished one is waiting.
			if(GuiMenuTournamentNotification.TournamentStatusToDraw != GuiMenuTournamentNotification.TournamentStatus.Finished)
			{
				GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.New;
			}
		}
		else
		{
			// Closed tournaments report as finished; every other non-registration status reads as
			// registration not available, with no button.
			if(GuiTournamentUpdater.Instance.SelectedTournament.Status == TournamentStatus.Closed)
			{
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusTournamentFinished);
			}
			else
			{
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusRegistrationNotAvailable);
			}
			ShowActionButton(false);
		}
	}

	/// <summary>
	/// The notification is cleared only when no tournament fee is recorded, so a pilot with a paid
	/// registration keeps the previous notification.
	/// </summary>
	private void UpdateTournamentsStatus()
	{
		if(Profile.Pilot == null || Profile.Pilot.LastTournamentCost == 0)
		{
			GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.Empty;
		}

        // A null list means the data is still loading, so the updating text is shown.
        if (GuiTournamentUpdater.Instance.AvailableTournaments != null)
		{
            if (GuiTournamentUpdater.Instance.AvailableTournaments.Count == 0)
			{
				ShowActionButton(true);
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusNoAvailableTournaments);
				ShowActionButton(false);
            }
            else if (GuiTournamentUpdater.Instance.AvailableTournaments.Count == 1)
			{
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, 
				                                     string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.StatusAvailableTournament),
				              								 	   GuiTournamentUpdater.Instance.AvailableTournaments[0].Name));

				ShowActionButton(true);
				
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusAction, LocalizationKey.StatusActionGoToTournament);
				tournamentToLoad = GuiTournamentUpdater.Instance.AvailableTournaments[0];
				actionFunction = ActionFunctionGoToTournament;
				if(Profile.Pilot == null || Profile.Pilot.LastTournamentCost == 0)
				{
					GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.New;
				}
			}
            else
			{
				GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, 
				                                     string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.StatusAvailableTournaments),
                                                                   GuiTournamentUpdater.Instance.AvailableTournaments.Count));
				ShowActionButton(false);
				if(Profile.Pilot == null || Profile.Pilot.LastTournamentCost == 0)
				{
					GuiMenuTournamentNotification.TournamentStatusToDraw = GuiMenuTournamentNotification.TournamentStatus.New;
				}
			}
		}
		else
		{
			GuiTournamentLocalizer.LocalizeLabel(LabelStatusDescription, LocalizationKey.StatusUpdating);
			ShowActionButton(false);
		}
	}
}
