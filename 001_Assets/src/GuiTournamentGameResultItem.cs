/*
 * Fills one row of a game's result table. LoadResult shows a finished player's place, frags,
 * deaths and a rating bar. LoadUnknowResult shows a player without a result, using dashes and a
 * grey zero-rating bar. Both remember the row's player, start an avatar load and rebind the avatar
 * button, whose handler opens that player's profile page through the picture helper.
 */
using System;
using System.Linq;
using TournamentUtils;
using TournamentUtils.Models;
using System.Globalization;
using UnityEngine;

public class GuiTournamentGameResultItem : MonoBehaviour
{
	readonly Color colorRatingActive = new Color (0.9375f, 0.9375f, 0.9375f);
	readonly Color colorRatingUnknow = new Color (0.5f, 0.5f, 0.5f);

	public UILabel LabelName;
	public UILabel LabelPlace;
	public UILabel LabelDeath;
	public UILabel LabelFrags;
	public UITexture TextureAvatar;
	
	public UISprite SpriteRating;
	public ButtonBehavior ButtonFacebook;

	TournamentPlayer currentPlayer;

	public void LoadResult (TournamentGame game, TournamentGameResult gameResult)
	{
		// A result whose PlayerId is not in the game's roster is skipped entirely, and the row
		// keeps its previous content.
		TournamentPlayer player = GetPlayerById (gameResult.PlayerId, game);
		if (player == null) {
			return;
		}

		this.currentPlayer = player;

		GuiTournamentLocalizer.LocalizeLabel (LabelName, player.PilotName);
		// Place gets a trailing dot, so 3 becomes "3.". Numbers are formatted with the invariant
		// culture so the text does not depend on the device locale.
		GuiTournamentLocalizer.LocalizeLabel (LabelPlace, gameResult.Place + ".");
		GuiTournamentLocalizer.LocalizeLabel (LabelFrags, gameResult.Frags.ToString (CultureInfo.InvariantCulture));
		GuiTournamentLocalizer.LocalizeLabel (LabelDeath, gameResult.Deaths.ToString (CultureInfo.InvariantCulture));

		SpriteRating.color = this.colorRatingActive;
		SpriteRating.transform.localScale = GetScaleByRating ((float)gameResult.Rating);

		this.LoadAvatar (player.UserId, this.TextureAvatar);
		// Removing before adding keeps exactly one subscription when the same row is loaded
		// repeatedly.
		ButtonFacebook.ButtonClickEvent -= OnFacebookClick;
		ButtonFacebook.ButtonClickEvent += OnFacebookClick;
	}
	
	void OnFacebookClick (object sender, EventArgs eventargs)
	{		
		if (currentPlayer != null) {
			string url = GameCenterUserFacebookPictureHelper.GetFacebookUrl (currentPlayer.UserId);
			if (!string.IsNullOrEmpty (url)) {
				NetworkManager.OpenUrl (url);
			}
		}
	}

	public void LoadUnknowResult (TournamentPlayer player, int index)
	{		
		currentPlayer = player;

		GuiTournamentLocalizer.LocalizeLabel (LabelName, player.PilotName);
		// The caller supplies the displayed place, since there is no result to take it from.
		GuiTournamentLocalizer.LocalizeLabel (LabelPlace, index + ".");
		GuiTournamentLocalizer.LocalizeLabel (LabelFrags, "-");
		GuiTournamentLocalizer.LocalizeLabel (LabelDeath, "-");

		SpriteRating.color = this.colorRatingUnknow;
		SpriteRating.transform.localScale = GetScaleByRating (0);

		this.LoadAvatar (player.UserId, this.TextureAvatar);
		ButtonFacebook.ButtonClickEvent -= OnFacebookClick;
		ButtonFacebook.ButtonClickEvent += OnFacebookClick;
	}

	void LoadAvatar (int userId, UITexture avatarTexture)
	{
		// Shows whatever the helper returns now. When the callback runs, it fetches again by the
		// account id it reports and applies that picture. Null or unnamed textures are ignored, so
		// the current picture stays until a usable one arrives.
		Texture userPicture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser (userId, delegate(FacebookAvatar facebookAvatar) {
			Texture userPictureLoaded = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser (facebookAvatar.FacebookUserId, null);
			this.SetPlayerAvatar (avatarTexture, userPictureLoaded);
		});
		
		SetPlayerAvatar (avatarTexture, userPicture);
	}

	void SetPlayerAvatar (UITexture avatarTexture, Texture userPicture)
	{
		if (userPicture != null && !String.IsNullOrEmpty (userPicture.name) && avatarTexture != null) {
			userPicture.mipMapBias = -2.0f;
			avatarTexture.mainTexture = userPicture;
			avatarTexture.MakePixelPerfect ();
			Vector3 scale = avatarTexture.cachedTransform.localScale;
			// After MakePixelPerfect sizes the texture to its pixels, the smaller ratio fits it
			// inside an 18 by 18 box while keeping its aspect. For example, a 36x24 picture scales
			// by 0.5 to 18x12.
			float temp = Mathf.Min (18.0f / scale.x, 18.0f / scale.y);
			avatarTexture.cachedTransform.localScale = scale * temp;
		}
	}

	static TournamentPlayer GetPlayerById (int playerId, TournamentGame game)
	{
		TournamentPlayer player = game.Players.FirstOrDefault (p => p.Id == playerId);
		return player;
	}
	
	static Vector3 GetScaleByRating (float rating)
	{
		float normalizedRating;

		// Maps any rating to a width fraction between 0 and 1. Positive ratings approach 1,
		// negative ratings approach 0, and 0 gives exactly 0.5. For example, rating 1 gives 0.75,
		// a width of 120, and rating -1 gives 0.25, a width of 40.
		if (rating > 0) {
			normalizedRating = (2 - Mathf.Pow (2, -rating)) * 0.5f;
		} else {
			normalizedRating = Mathf.Pow (2, rating) * 0.5f;
		}

		// Only x varies with rating, up to a full width of 160.
		return new Vector3 (normalizedRating * 160f, 5f, 1f);
	}
}
