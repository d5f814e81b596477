/*
 * Keeps one persistent yes/no or OK dialog, shown and hidden by switching GuiCamera on and off;
 * static button handlers run the chosen callback before hiding it. Update also polls the current
 * tournament while GameContent.Instance exists. It remembers the tournament game being played.
 * When none is being played, it refreshes the tournament, finds the pilot's game with the lowest
 * RoundLevel, and offers to go to the menu once that game is running and differs from the
 * remembered one.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using Plugins.Tournament;
using TournamentUtils.Models;
using UnityEngine;
using System.Linq;

public class MessageGui : MonoBehaviour
{
	public UILabel LabelMessage;
	public Transform ButtonYes;
	public Transform ButtonNo;
	public Camera GuiCamera;
	private MessageYesButtonFunction functionButtonYes;
	private MessageNoButtonFunction functionButtonNo;
	/// <summary>
	/// Seconds until the next tournament check; it is set to 10, to the updater's refresh time, or
	/// to 30 after the prompt is shown.
	/// </summary>
	private float timerTournament = 0;
	private TournamentUtils.Models.TournamentGame gameToLoad = null;
	private TournamentUtils.Models.TournamentGame lastTournamentGame = null;

	public delegate void MessageNoButtonFunction();
	public delegate void MessageYesButtonFunction();

	public static MessageGui Instance { get; private set; }

	protected void Awake()
	{
		// Only the first instance becomes Instance; a copy from a scene loaded again destroys
		// itself.
		if (Instance == null)
		{
			Instance = this;
		}
		else if (Instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		Instance.Hide();
		ButtonYes.GetComponent<ButtonBehavior>().ButtonClickEvent += OnYesButtonClick;
		ButtonNo.GetComponent<ButtonBehavior>().ButtonClickEvent += OnNoButtonClick;
		MonoBehaviour.DontDestroyOnLoad(this.gameObject);
	}

	protected void Update()
	{
		timerTournament -= Time.deltaTime;
		if (timerTournament <= 0)
		{
			timerTournament = 10;
			if (GuiTournamentUpdater.CurrentTournament != null && GameContent.Instance != null && NetworkManager.CurrentTournamentGame != null)
			{
				lastTournamentGame = NetworkManager.CurrentTournamentGame;	
			}
			// The checks below use CurrentTournament as it is now; LoadTournamentInfo replaces it
			// only when its response arrives.
			if (GuiTournamentUpdater.CurrentTournament != null && GameContent.Instance != null && NetworkManager.CurrentTournamentGame == null)
			{
				LoadTournamentInfo();
				timerTournament = GuiTournamentUpdater.GetRefreshTime(GuiTournamentUpdater.CurrentTournament);
				if (GuiTournamentUpdater.CurrentTournament.Status == TournamentStatus.Runned && GuiTournamentUpdater.CurrentTournament.Games != null)
				{
					List<TournamentUtils.Models.TournamentGame> runnedGames = GuiTournamentUpdater.CurrentTournament.Games.Where(g => g.Players != null && g.Players.Find(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name) != null).ToList();
					// Descending RoundLevel, so the last element is the pilot's lowest round; for
					// example, levels 3, 2 and 1 give 1.
					runnedGames.Sort((g1, g2) => g2.RoundLevel - g1.RoundLevel);
					if (runnedGames.Count > 0)
					{
						TournamentUtils.Models.TournamentGame gameStatus = runnedGames[runnedGames.Count - 1];
						if (gameStatus.Status == TournamentGameStatus.Runned)
						{
							// A game already stored in lastTournamentGame is not offered again;
							// the 30-second timer spaces out repeated prompts for a new one.
							if (lastTournamentGame == null || gameStatus.Id != lastTournamentGame.Id)
							{
								timerTournament = 30;
								gameToLoad = gameStatus;
								ShowYesNo(LocalizationManager.ToLocalizedString(LocalizationKey.StatusGameStartedMessage), OnPlayClick, null);
							}
						}
					}
				}
			}
		}
	}

	private void OnPlayClick()
	{
		// Sets the flag so the tournament menu opens when the menu loads, then leaves for the
		// menu.
		CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake = true;
		PlayerFactory.GoToMenu();
	}

	private void LoadTournamentInfo()
	{
		TournamentRequests.GetTournamentDetails(GuiTournamentUpdater.CurrentTournament.Id, (WwwRequest sender, string result) =>
		{
			TournamentUtils.Models.Tournament tournament = JsonUtils.DeserializeJsonBase<TournamentUtils.Models.Tournament>(result);
			if (!tournament.HasError)
			{
				GuiTournamentUpdater.CurrentTournament = tournament;
			}
			else
			{
				Debug.Log(tournament.Error);
			}
		});
	}

	/// <summary>
	/// The static handlers go through Instance, so they act on the surviving dialog; the callback
	/// runs before Hide.
	/// </summary>
	private static void OnNoButtonClick(object sender, System.EventArgs eventargs)
	{
		if (Instance.functionButtonNo != null)
		{
			Instance.functionButtonNo();
		}
		Instance.Hide();
	}

	private static void OnYesButtonClick(object sender, System.EventArgs eventargs)
	{
		if (Instance.functionButtonYes != null)
		{
			Instance.functionButtonYes.Invoke();
		}
		Instance.Hide();
	}

	public void ShowYesNo(string message, MessageYesButtonFunction functionYes, MessageNoButtonFunction functionNo)
	{
		ShowButton(ButtonYes, LocalizationManager.ToLocalizedString(LocalizationKey.Yes));
		ShowButton(ButtonNo, LocalizationManager.ToLocalizedString(LocalizationKey.No));
		GuiTournamentLocalizer.LocalizeLabel(Instance.LabelMessage, message);
		Instance.functionButtonYes = functionYes;
		Instance.functionButtonNo = functionNo;
		GuiCamera.gameObject.SetActive(true);
	}

	public void ShowOk(string message, MessageYesButtonFunction functionYes)
	{
		ShowButton(ButtonYes, LocalizationManager.ToLocalizedString(LocalizationKey.Ok));
		// The No button's parts are hidden, and only the Yes callback is replaced.
		ShowButton(ButtonNo, string.Empty, false);
		GuiTournamentLocalizer.LocalizeLabel(Instance.LabelMessage, message);
		Instance.functionButtonYes = functionYes;
		GuiCamera.gameObject.SetActive(true);
	}

	public void Hide()
	{
		GuiCamera.gameObject.SetActive(false);
	}

	public void ShowButton(Transform button, string text, bool isShow = true)
	{
		button.FindChild("Label").gameObject.SetActive(isShow);
		button.FindChild("Background").gameObject.SetActive(isShow);
		button.FindChild("Border").gameObject.SetActive(isShow);
		// Hidden buttons keep their old label text.
		if (isShow)
		{
			GuiTournamentLocalizer.LocalizeLabel(button.FindChild("Label").GetComponent<UILabel>(), text);
		}
	}
}
