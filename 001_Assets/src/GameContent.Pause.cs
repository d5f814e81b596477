using UnityEngine;

/// <summary>
/// The game's pause and its in-game dialogs: OnPauseClick pauses the running game and shows the
/// paused dialog, HidePausedDialog closes it and the game goes on; ShowMissionCompleteDialog shows
/// the mission's result. GuiMenuInGamePause draws and runs the dialog shown. In a single-player
/// game Esc pauses it (the help's keyboard controls: "Esc – enter menu"); in a network round, which
/// goes on for the others, Esc shows the multiplayer options over it without pausing.
/// </summary>
public partial class GameContent
{
	private bool isPausedDialogShown;

	public void OnPauseClick()
	{
		IsPaused = true;
		GuiMenuInGamePause.Dialog = GuiMenuInGamePauseDialog.SingleplayerOptions;
		isPausedDialogShown = true;
	}

	public void HidePausedDialog()
	{
		IsPaused = false;
		isPausedDialogShown = false;
	}

	public void ShowMissionCompleteDialog()
	{
		ShowDialog(GuiMenuInGamePauseDialog.SingleplayerComplete);
	}

	/// <summary>
	/// An in-game dialog, with the game not paused by it (a multiplayer round goes on under it).
	/// </summary>
	public void ShowDialog(GuiMenuInGamePauseDialog dialog)
	{
		GuiMenuInGamePause.Dialog = dialog;
		isPausedDialogShown = true;
	}

	private void LateUpdate()
	{
		if (!isPausedDialogShown && Input.GetKeyDown(KeyCode.Escape))
		{
			if (PlayerFactory.IsTrainingLoaded)
			{
				OnPauseClick();
			}
			else if (PlayerFactory.IsConnected)
			{
				ShowDialog(GuiMenuInGamePauseDialog.MultiplayerPauseOptions);
			}
		}
		if (isPausedDialogShown)
		{
			GuiMenuInGamePause.Update();
		}
	}

	private void OnGUI()
	{
		if (isPausedDialogShown)
		{
			GuiMenuInGamePause.OnGui();
		}
	}
}
