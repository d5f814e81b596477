/*
 * Renders one tournament bracket cell. SetGame stores the game and fills the labels for the layout
 * chosen by round number. It then tints the border by whether the local profile's pilot plays in
 * the game and by the game's status, and pulses it while the game is active. LoadEmptyIcon instead
 * clears the stored game, blackens the border and blanks whichever labels that round's layout has.
 * The stored game is the state shared with the click handler wired in Start, which opens the game
 * view only while a game is set, so an emptied cell ignores clicks.
 */
using UnityEngine;
using Assets.Scripts.Localization;
using TournamentUtils;
using TournamentUtils.Models;

public class GuiTournamentGameIconSmall : MonoBehaviour
{
	readonly Color colorNameDefault = new Color (0.9375f, 0.9375f, 0.9375f);
	readonly Color colorNameWinner = new Color (0.9375f, 0.7109375f, 0.21875f);

	TournamentGame currentGame;
	/// <summary>
	/// Must be assigned before a populated cell is clicked, because the click handler calls it
	/// without a null check.
	/// </summary>
	public GuiTournamentView TournamentView;

	protected void Start ()
	{
		// The child must be named exactly "Button"; otherwise FindChild returns null and
		// GetComponent throws, leaving the cell unclickable.
		ButtonBehavior buttonPlay = transform.FindChild ("Button").GetComponent<ButtonBehavior> ();
		buttonPlay.ButtonClickEvent += OnTournamentButtonClick;
	}

	void OnTournamentButtonClick (object sender, System.EventArgs eventargs)
	{
		if (currentGame != null) {				
			this.TournamentView.LoadGameView (currentGame);
		}
	}

	public void SetGame (TournamentGame game, int round, int gameIndex)
	{
		currentGame = game;

		// Round number picks the child layout. Round 0 is the final with two name labels, 1 to 3
		// (and any negative value) show four names, and higher rounds show only a room caption.
		if (round == 0) {
			LoadGameFinal (game);
		} else if (round <= 3) {
			LoadGameNormal (game);
		} else {
			LoadGameSmall (gameIndex);
		}

		UISlicedSprite spriteBorder = transform.FindChild ("Sprite Border").GetComponent<UISlicedSprite> ();			
		// The local player counts as in this game only when both user id and pilot name match the
		// profile, so another pilot on the same account reads as not playing.
		TournamentPlayer player = currentGame.Players.Find (p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name);

		// player is not null, player is in this game
		if (player != null) {	
			if (currentGame.Status == TournamentGameStatus.Completed) {
				spriteBorder.color = new Color (0.06640625f, 0.5078125f, 0.0390625f);				
			} else {
				spriteBorder.color = Color.white;
			}
		} else {
			spriteBorder.color = Color.gray;
		}

		// The tween's start colour is read after the border tint was set above, so it pulses
		// between that tint and the same tint at alpha 0.25. For example, white pulses to (1, 1,
		// 1, 0.25). Inactive games stop the pulse but keep the tint.
		TweenColor spriteBorderTween = transform.FindChild ("Sprite Border").GetComponent<TweenColor> ();
		if (currentGame.Status == TournamentGameStatus.Active) {						
			spriteBorderTween.enabled = true;		
			spriteBorderTween.from = spriteBorder.color;
			spriteBorderTween.to = new Color (spriteBorder.color.r, spriteBorder.color.g, spriteBorder.color.b, 0.25f);
		} else {
			spriteBorderTween.enabled = false;		
		}
	}

	public void LoadEmptyIcon (int round)
	{
		currentGame = null;

		UISlicedSprite spriteBorder = transform.FindChild ("Sprite Border").GetComponent<UISlicedSprite> ();
		TweenColor spriteBorderTween = transform.FindChild ("Sprite Border").GetComponent<TweenColor> ();
		spriteBorder.color = Color.black;
		spriteBorderTween.enabled = false;

		// Must mirror the round-to-layout mapping in SetGame, since each layout has different
		// child labels to blank.
		if (round == 0) {
			UILabel label1 = transform.FindChild ("Label Name 1").GetComponent<UILabel> ();
			UILabel label2 = transform.FindChild ("Label Name 2").GetComponent<UILabel> ();
			label1.text = string.Empty;
			label2.text = string.Empty;					
		} else if (round <= 3) {
			UILabel label1 = transform.FindChild ("Label Name 1").GetComponent<UILabel> ();
			UILabel label2 = transform.FindChild ("Label Name 2").GetComponent<UILabel> ();
			UILabel label3 = transform.FindChild ("Label Name 3").GetComponent<UILabel> ();
			UILabel label4 = transform.FindChild ("Label Name 4").GetComponent<UILabel> ();
			label1.text = string.Empty;
			label2.text = string.Empty;
			label3.text = string.Empty;
			label4.text = string.Empty;
		} else {
			UILabel label = transform.FindChild ("Label Name").GetComponent<UILabel> ();
			label.text = string.Empty;
		}
	}

	void LoadGameSmall (int gameIndex)
	{
		UILabel room = transform.FindChild ("Label Name").GetComponent<UILabel> ();
		// The caption comes from the cell's position, not from game data: gameIndex 0 shows the
		// localized room word followed by 1.
		GuiTournamentLocalizer.LocalizeLabel (room, string.Format ("{0} {1}", LocalizationManager.ToLocalizedString (LocalizationKey.Room), gameIndex + 1));
		room.color = colorNameDefault;
	}

	void LoadGameNormal (TournamentGame game)
	{
		UILabel label1 = transform.FindChild ("Label Name 1").GetComponent<UILabel> ();
		UILabel label2 = transform.FindChild ("Label Name 2").GetComponent<UILabel> ();
		UILabel label3 = transform.FindChild ("Label Name 3").GetComponent<UILabel> ();
		UILabel label4 = transform.FindChild ("Label Name 4").GetComponent<UILabel> ();

		// Completed games list names in finishing order, and the top two get the winner colour.
		// Each name is found by matching the result's PlayerId to a player's Id.
		if (game.Status == TournamentGameStatus.Completed && game.Results != null) {
			// Sorts the game's own Results list in place by ascending Place, so any other holder
			// of this game object sees the reordered list too.
			game.Results.Sort ((gr1, gr2) => gr1.Place - gr2.Place);	
			// Only a full room of exactly four players and four results is drawn; otherwise the
			// labels keep whatever text they had before.
			if (game.Players != null && game.Players.Count == 4 && game.Results.Count == 4) {
				GuiTournamentLocalizer.LocalizeLabel (label1, game.Players.Find (p => p.Id == game.Results [0].PlayerId).PilotName);
				GuiTournamentLocalizer.LocalizeLabel (label2, game.Players.Find (p => p.Id == game.Results [1].PlayerId).PilotName);
				GuiTournamentLocalizer.LocalizeLabel (label3, game.Players.Find (p => p.Id == game.Results [2].PlayerId).PilotName);
				GuiTournamentLocalizer.LocalizeLabel (label4, game.Players.Find (p => p.Id == game.Results [3].PlayerId).PilotName);

				label1.color = colorNameWinner;
				label2.color = colorNameWinner;
				label3.color = colorNameDefault;
				label4.color = colorNameDefault;
			}
		} else {
			// Unfinished games list players in roster order, all in the default colour.
			if (game.Players != null && game.Players.Count == 4) {
				GuiTournamentLocalizer.LocalizeLabel (label1, game.Players [0].PilotName);
				GuiTournamentLocalizer.LocalizeLabel (label2, game.Players [1].PilotName);
				GuiTournamentLocalizer.LocalizeLabel (label3, game.Players [2].PilotName);
				GuiTournamentLocalizer.LocalizeLabel (label4, game.Players [3].PilotName);

				label1.color = colorNameDefault;
				label2.color = colorNameDefault;
				label3.color = colorNameDefault;
				label4.color = colorNameDefault;
			}
		}
	}

	void LoadGameFinal (TournamentGame game)
	{
		UILabel label1 = transform.FindChild ("Label Name 1").GetComponent<UILabel> ();
		UILabel label2 = transform.FindChild ("Label Name 2").GetComponent<UILabel> ();
		
		// Same scheme for two players: on completion only the first place gets the winner colour,
		// and any count other than two leaves the labels untouched.
		if (game.Status == TournamentGameStatus.Completed && game.Results != null) {
			game.Results.Sort ((gr1, gr2) => gr1.Place - gr2.Place);
			if (game.Players != null && game.Players.Count == 2 && game.Results.Count == 2) {
				GuiTournamentLocalizer.LocalizeLabel (label1, game.Players.Find (p => p.Id == game.Results [0].PlayerId).PilotName);
				GuiTournamentLocalizer.LocalizeLabel (label2, game.Players.Find (p => p.Id == game.Results [1].PlayerId).PilotName);
				
				label1.color = colorNameWinner;
				label2.color = colorNameDefault;
			}
		} else {
			if (game.Players != null && game.Players.Count == 2) {
				GuiTournamentLocalizer.LocalizeLabel (label1, game.Players [0].PilotName);
				GuiTournamentLocalizer.LocalizeLabel (label2, game.Players [1].PilotName);
				
				label1.color = colorNameDefault;
				label2.color = colorNameDefault;
			}
		}
	}
}
