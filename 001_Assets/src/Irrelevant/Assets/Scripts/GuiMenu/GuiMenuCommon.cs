/*
 * Static menu helpers shared by the menu screens: a personal server built from Options, a
 * per-frame update hook, a click sound, Click handlers for navigation and links, and Draw routines
 * for the immediate-mode GUI. Moving forward is a two-step sequence. OnNextDialogClick sets
 * IsDialogLoading and starts the camera turning at once, then asks DelayHelper to call
 * OnNextDialogClickDelayed, which switches CurrentDialog, clears the flag and wakes the dialog.
 * Going back uses the same pattern, ending in GoBackDelayed. The Draw routines place elements in
 * virtual coordinates through RectHelper.CreateScaledRect and reuse a label style object, so they
 * set its color and alignment again before each label.
 */
using System.Linq;
using Assets.Scripts.Backend;
using Assets.Scripts.Localization;
using Assets.Scripts.Other;
using Assets.Scripts.Payments;
using Assets.Scripts.Tutorial;
using Assets.Scripts.Utils.Network;
using Extensions;
using Extensions.ExitGames.Client.Photon;
using Irrelevant.Assets.Scripts.GameHelpers;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Utils.Health;
using JetBrains.Annotations;
using Plugins.Backend;
using Plugins.Example.Payments.Scripts;
using Plugins.Facebook;
using UnityEngine;
using Delegates = Irrelevant.Assets.Scripts.Utils.Delegates;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI; // the engine's, not the namespace Irrelevant.Assets.Scripts.GUI
    public static partial class GuiMenuCommon
    {
        public static void CreateNewServer()
        {
            // The stake is set to 10000 before the description is built, so the server and Options
            // both carry 10000 whatever Options.RoundStake held before.
            Options.RoundStake = 10000;
            // The server description is filled from the current Options and the pilot's experience
            // at the moment of the call.
            Irrelevant.Assets.Scripts.Utils.Network.ServerInformation server = new Irrelevant.Assets.Scripts.Utils.Network.ServerInformation
	                                           {
	                                               Name = Options.NewServerName,
	                                               Map = Options.SelectedLevel,
	                                               GameType = Options.GameType,
	                                               RoundStake = Options.RoundStake,
	                                               MaxConnections = Options.MaxPlayersWithoutServerCurrent,
	                                               OwnerExperience = Profile.Pilot.Experience,
	                                               GameTime = Options.GameTime
	                                           };
            // The loading setup below runs only when CreateServer returns true; on false no
            // further state changes and the current dialog stays on screen.
            bool isServerCreated = NetworkManager.CreateServer(ServerType.Personal, server);
            if (isServerCreated)
            {
                // The chosen map becomes the level to load, the loading description is reset, and
                // chat is emptied so earlier messages are not shown in the new session.
                GuiMenuLoadingLevel.LevelToLoad = Options.SelectedLevel;
                GuiMenuLoadingLevel.Description = null;
                Chat.ClearMessages();
                // This goes through the GameDialog overload with no delay, so the logo also fades
                // if the current dialog is MainMenu.
                Click.OnNextDialogClick(GameDialog.Multiplayer, 0f);
            }
        }

        /// <summary>
        /// Advances the Helicopter state and then the SliderForIcons state, once per call.
        /// </summary>
        public static void Update()
        {
            GuiMenuCommon.Helicopter.Update();
            GuiMenuCommon.SliderForIcons.Update();
        }


        public static class Audio
        {
            public static void OnClick()
            {
                // Plays the shared menu click sound through the global AudioManager.
                global::AudioManager.Play(global::AudioEvent.MenuClick);
            }
        }

        /// <summary>
        /// Most handlers take an object[] so they can be passed as DelegateWithManyParameters
        /// callbacks to buttons and to DelayHelper; any arguments they need are unboxed from that
        /// array.
        /// </summary>
        public static class Click
        {
            /// <summary>
            /// Set to true by OnNextDialogClick(object[]) and cleared only when the delayed switch
            /// runs, so it marks the window between the click and the actual dialog change; back
            /// navigation does not touch it.
            /// </summary>
            public static bool IsDialogLoading = false;

            public static void GoToSetNewsDialog(object[] objects)
            {
            }

            public static void GoToChaosSite(object[] objects)
            {
                // The parameters are ignored; the fixed site address is opened.
                NetworkManager.OpenUrl("http://game-site.example/");
            }

            public static void GoToHeliPediaApplication(object[] objects)
            {
                // The store link depends on the platform; on a platform that is neither iOS nor
                // Android, nothing is opened.
                if (Version.IsIOs)
                {
                    NetworkManager.OpenUrl("http://itunes.apple.com/app/helipedia/id507423024");
                }
                else if (Version.IsAndroid)
                {
                    NetworkManager.OpenUrl("https://play.google.com/store/apps/details?id=com.vellato.helipedia");
                }
            }

            public static void GoToDolphinApplication(object[] objects)
            {
                // Same platform choice as above: iOS and Android each get their own store link,
                // and any other platform does nothing.
                if (Version.IsIOs)
                {
                    NetworkManager.OpenUrl("http://itunes.apple.com/us/app/dolphin-browser/id452204407");
                }
                else if (Version.IsAndroid)
                {
                    NetworkManager.OpenUrl("https://play.google.com/store/apps/details?id=mobi.mgeek.TunnyBrowser");
                }
            }

            public static void GoToChaosSiteFaq(object[] objects)
            {
                NetworkManager.OpenUrl("http://game-site.example/en/support/faq/");
            }

            public static void GoToChaosSiteSupport(object[] objects)
            {
                // The device id is inserted as it is, while the pilot name and the version go
                // through Uri.EscapeDataString so spaces or '&' cannot break the query; for
                // example, a name "Ace & Co" becomes "Ace%20%26%20Co".
                string requestUrl = string.Format("http://game-site.example/en/support/ask_question/?id={0}&name={1}&version={2}",
                    Options.DeviceUniqueId, System.Uri.EscapeDataString(Profile.Pilot.Name), System.Uri.EscapeDataString(Options.Version));
                NetworkManager.OpenUrl(requestUrl);
            }

            public static void GoToFacebookGroup(object[] objects)
            {
                NetworkManager.OpenUrl("http://www.facebook.com/example.game.page");
            }

            public static void GoToFacebookUserPage(object[] pageUrl)
            {
                // A link is opened only when the array holds exactly one element, and that element
                // must be a string, or the cast throws InvalidCastException.
                if (pageUrl != null && pageUrl.Length == 1)
                {
                    string url = (string)pageUrl[0];
                    NetworkManager.OpenUrl(url);
                }
            }

            public static void GoToRateApplicationPage()
            {
                // Nothing happens when no rating page address is configured (null or empty).
                if (!string.IsNullOrEmpty(Options.VersionSite))
                {
                    NetworkManager.OpenUrl(Options.VersionSite);
                }
            }

            public static void OnShareToFacebookClick()
            {
                // The flag is set before the login check, so the screen counts as shared even when
                // the user is not logged in and nothing is posted.
                GuiMenuInGameMultiplayerRoundResult.ScreenWasSharedOnFacebook = true;
                if (FacebookBinding.IsLoggedIn)
                {
                    // The posting action is handed over together with the permission name it
                    // needs, rather than being called directly.
                    FacebookBinding.DoActionWithRequiredPermissions(FacebookBinding.PostRoundResultOnFacebook, "publish_actions");
                }
            }

            public static void OnBackClick(float delay)
            {
                // The delay is boxed into a one-element array so the array overload does the work.
                OnBackClick(new object[] { delay });
            }

            public static void OnBackClick(object[] parametersDelay = null)
            {
                IphoneKeyboardHelper.HideKeyboard();

                // A null array means no delay; otherwise index 0 must hold a boxed float, because
                // a boxed int or double would fail the unboxing cast.
                float delay = parametersDelay==null?0f:(float)parametersDelay[0];

                GuiMenuCameraHelper.StopRotation();
                // The camera starts turning toward the previous dialog at once (over 0.3 s), while
                // the dialog stack is popped only after the delay.
                GuiMenuCameraHelper.AnimateCameraRotationTo(DialogsHelper.PreviousDialog, 0.3f);

                DelayHelper.Add(delay, GoBackDelayed, null);
            }

            /// <summary>
            /// The logo fades only when leaving the main menu; the request is then forwarded as an
            /// array to the shared overload.
            /// </summary>
            public static void OnNextDialogClick(GameDialog gameDialog, float delay = 0f)
            {
                if (DialogsHelper.CurrentDialog == GameDialog.MainMenu)
                {
                    AnimationManager.LogoFadeOut();
                }

                OnNextDialogClick(new object[] { gameDialog, delay });

            }
            /// <summary>
            /// Expects parameters[0] to be a GameDialog and parameters[1] to be a boxed float, so
            /// this overload can also be used directly as a button callback.
            /// </summary>
            public static void OnNextDialogClick(object[] parameters)
            {
                // The flag is raised first and stays true until OnNextDialogClickDelayed runs.
                IsDialogLoading = true;
                IphoneKeyboardHelper.HideKeyboard();

                GameDialog gameDialog = (GameDialog)parameters[0];
                float delay = (float)parameters[1];

                GuiMenuCameraHelper.StopRotation();
                // During the delay, CurrentDialog still reports the old dialog even though the
                // camera is already turning toward the new one.
                GuiMenuCameraHelper.AnimateCameraRotationTo(gameDialog, 0.3f);

                // The target dialog is wrapped in a new array for the delayed callback, which
                // reads it back from index 0.
                DelayHelper.Add(delay, OnNextDialogClickDelayed, new object[] { gameDialog });
            }

            public static void OnAddToFriendsClick(object[] userIdObject)
            {
                // Index 0 must be a boxed int; ids of zero or below are ignored without any
                // message.
                int userId = (int)userIdObject[0];
                if (userId > 0)
                {
                    // The friend list is capped at 500: when it exists and already holds 500 or
                    // more, a notification such as "Max 500 friends" (with the localized word in
                    // lower case) is shown instead. A null list counts as being under the limit.
                    if (Plugins.GameCenter.LorroBexCenterManager.Frends != null && Plugins.GameCenter.LorroBexCenterManager.Frends.Count >= 500)
                    {
                        AlertHelper.AddNotification(string.Format("Max {0} {1}", 500, LocalizationManager.ToLocalizedString(LocalizationKey.Friends).ToLower()), false);
                    }
                    else
                    {
                        Plugins.GameCenter.LorroBexCenterManager.AddToFrends(userId);
                    }
                }
            }

            private static void GoBackDelayed(object[] parameters)
            {
                // The stack is popped before AwakeDialog so that the manager wakes the dialog that
                // is now on top.
                DialogsHelper.PopLastDialog();
                GuiMenuManager.Instance.AwakeDialog();
            }
            private static void OnNextDialogClickDelayed(object[] parameters)
            {
                // CurrentDialog is switched only here, after the delay, and the loading flag is
                // cleared in the same step, before rotation and AwakeDialog.
                GameDialog gameDialog = (GameDialog)parameters[0];

                DialogsHelper.CurrentDialog = gameDialog;
                GuiMenuCommon.Click.IsDialogLoading = false;

                // Start the rotation to the dialog
                GuiMenuCameraHelper.StartRotation(gameDialog);
                GuiMenuManager.Instance.AwakeDialog();
            }
        }

        public static partial class Draw
        {
            private static float highlightAnimation = 0f;
            /// <summary>
            /// A single slider instance serves every DrawDescription call, so all descriptions
            /// drawn through it share its scroll state.
            /// </summary>
            private static readonly GuiMenuSlider descriptionSlider = new GuiMenuSlider();
            private static OptionsDialog optionsDialog = null;
            private static int earnedMoneyAndXpLeftOffset = 20;
            private static int stakeAndRewardLeftOffset = 20;
            private static int fragsAndDeathsLeftOffset = 20;
            private static int moneyWidth = 300;
            private static int pilotNameWidth = 200;


            /// <summary>
            /// Draws a left and a right arrow at fixed virtual positions. An arrow whose fade flag
            /// is true is drawn at 0.3 opacity and gets no button. Clicks go to OnArrowClick with
            /// {handler, parameters, useSlide, isRight}. The ref flags are only read here.
            /// </summary>
            public static void DrawArrows(
				Delegates.DelegateWithManyParameters onLeftClick,
				[CanBeNull] object[] parametersOnLeftClick,
				Delegates.DelegateWithManyParameters onRightClick,
				[CanBeNull] object[] parametersOnRightClick,
				bool useSlide,
				ref bool shouldFadeOutLeftArrow,
				ref bool shouldFadeOutRightArrow,
				int leftArrowLeft = 7,
				int rightArrowLeft = 890,
				int top = 519,
				int topNotScaleFrom = 514)
    	{
    		// Draw the left button
    	    const float Opacity = 0.3f;

            Texture textureLeftArrow = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftArrow"];
            // The button is registered on the same rectangle as the texture, before the texture is
            // drawn.
            Rect positionButton = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftArrowLeft, top, textureLeftArrow.width, textureLeftArrow.height, -1, topNotScaleFrom);
            if (!shouldFadeOutLeftArrow)
            {
                ButtonHelper.Button(positionButton, OnArrowClick, new object[] { onLeftClick, parametersOnLeftClick, useSlide, false });
            }
            // Opacity is set to 1 again after each arrow so that later drawing is not left faded.
            ColorHelper.SetOpacity(shouldFadeOutLeftArrow ? Opacity : 1f);
            GUI.DrawTexture(positionButton, textureLeftArrow);
            ColorHelper.SetOpacity(1f);

            // Draw the right button
            Texture textureRightArrow = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightArrow"];
            // The right arrow shares the top position and the vertical anchor; only its left
            // position (890 by default, 7 for the left arrow) differs.
            positionButton = RectHelper.CreateScaledRect(ScaleType.ScalePosition, rightArrowLeft, top, textureRightArrow.width, textureRightArrow.height, -1, topNotScaleFrom);
            if (!shouldFadeOutRightArrow)
            {
                ButtonHelper.Button(positionButton, OnArrowClick, new object[] { onRightClick, parametersOnRightClick, useSlide, true });
            }
            ColorHelper.SetOpacity(shouldFadeOutRightArrow ? Opacity : 1f);
            GUI.DrawTexture(positionButton, textureRightArrow);
            ColorHelper.SetOpacity(1f);
    	}

            public static void DrawAxisInput(int left, int top, string label, string text, bool isLong, Delegates.DelegateWithManyParameters onClick, object[] parameters, bool isActive)
            {
                // width and height stay 0, so they add nothing to positions and are passed as 0
                // for both not-scale-from arguments.
                int width = 0,
                    height = 0;
                int labelLeft = 37;
                int glyphPadding = 10;
                FontHelper.SetFontSize(FontSize.Pt36);

                GUIStyle style = StyleHelper.LabelStyle;

                // isLong selects the wider background; the whole background is the click area.
                Texture texture = isLong ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBackBig"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBack"];
                // The background sits labelLeft (37) units below top, leaving the space above it
                // for the orange label.
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + width, top + labelLeft + height, texture.width, texture.height, width, height);

                GUI.DrawTexture(position, texture);
                ButtonHelper.Button(position, onClick, parameters);

                if (text != null)
                {
                    // When isActive is false the value text is almost white; when it is true the
                    // text is light grey. The text is centered 9 units below the top of the
                    // background.
                    style.normal.textColor = !isActive ? ColorHelper.AlmostWhiteColor : ColorHelper.LightGreyColor;
                    style.alignment = TextAnchor.UpperCenter;
                    position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + width, top + 9 + labelLeft + height, texture.width, texture.height, width, height);
                    LabelHelper.GuiLabel(position, text, style);
                }

                // The same style object was used for the value text, so its color and alignment
                // are set again before the label is drawn.
                style.normal.textColor = ColorHelper.OrangeColor;
                style.alignment = TextAnchor.UpperLeft;
                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + glyphPadding + width, top + height, 500, 100, width, height);
                LabelHelper.GuiLabel(position, label, style);
            }

            /// <summary>
            /// Centers a large input texture in the main window and draws a label above it and the
            /// text inside it. The ref value is only read, and the return is the isUnderFocus
            /// argument unchanged.
            /// </summary>
            public static bool DrawBigInput(
                int top,
                string label,
                ref string value,
                bool isUnderFocus,
                bool enabled = true,
                string hint = null)
            {
                const int labelPadding = 35;
                const int inputTextPadding = 8;
                int macroBackgroundWidth = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"].width;
                Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuBigInput"];
                int inputWidth = texture.width;
                // Example: a window texture 800 wide and an input 600 wide give center = (800 -
                // 600) / 2 = 100.
                int center = (macroBackgroundWidth - inputWidth) / 2;

                FontHelper.SetFontSize(FontSize.Pt36);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.OrangeColor;

                // The label is drawn 20 units right of the input's left edge; the input starts
                // labelPadding (35) units lower, and its text a further 8 units down.
                Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, center + 20 + Consts.MainWindowSmallLeft, top + 59, 500, 100, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                LabelHelper.GuiLabel(position, label, style);

                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, center + Consts.MainWindowSmallLeft, top + labelPadding + 59, texture.width, texture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(position, texture);

                style.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
                style.alignment = TextAnchor.UpperCenter;
                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, center + Consts.MainWindowSmallLeft, top + labelPadding + inputTextPadding + 59, texture.width, texture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                // The hint replaces the value only when the input is disabled and a hint is given;
                // an enabled input always shows the value.
                if (!enabled && hint != null)
                {
                    LabelHelper.GuiLabel(position, hint, style);
                }
                else
                {
                    LabelHelper.GuiLabel(position, value, style);
                }

                return isUnderFocus;
            }

            /// <summary>
            /// The bottom line is always drawn; the top line only when the flag is true.
            /// </summary>
            public static void DrawBorderLine(bool IsDrawingTopLine=true)
            {
                string pathToTexture = "GUI/Textures/Menu3/MenuBorder";


                Texture texture = CommonGameObject.Instance.MenuAndGameTextures[pathToTexture];


                Rect position;
                // The top line uses ScalePositionAndWidth, so it is stretched horizontally as well
                // as positioned.
                if (IsDrawingTopLine)
                {
                     position = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, 0, texture.width, texture.height, -1, -1);
                     GUI.DrawTexture(position, texture);
                }
                
                position = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, 604, texture.width, texture.height, -1, 640);
                GUI.DrawTexture(position, texture);
            }

    	/// <summary>
    	/// -1 in any position argument selects a default. The anchors default to 480 and 640, left
    	/// defaults to centering the texture on x 480, and top defaults to 5 units above 640.
    	/// Example: a 200x60 texture gives left 380 and top 575.
    	/// </summary>
    	public static void DrawBottomCentralButton(
				string label,
				Delegates.DelegateWithManyParameters onClick,
				int left = -1,
				int top = -1,
				int containerLeftParam = -1,
				int containerTopParam = -1,
				bool enabled = true)
    	{
    		// Assing not scale from variables with popular constant
            int containerLeft = containerLeftParam == -1 ? 480 : containerLeftParam;
            int containerTop = containerTopParam == -1 ? 640 : containerTopParam;

            Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButton"];

            // Assign the default values to position
            if (left == -1)
            {
                left = 480 - texture.width / 2;
            }

            if (top == -1)
            {
                top = 640 - texture.height - 5;
            }

            const int highlightOuterHeight = 10;
            // The hit area reaches 10 units above and 10 below the texture, so it is 20 units
            // taller than the image.
            Rect positionHighlightOuter = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top - highlightOuterHeight, texture.width, texture.height + highlightOuterHeight * 2, containerLeft, containerTop);

            // When disabled, no button is registered and the label below is drawn dark grey.
            if (enabled)
            {
                // Draw the button
                bool isButtonClicked = ButtonHelper.Button(positionHighlightOuter, onClick);
                // On the frame the button reports a click, the pushed texture is drawn in place of
                // the normal one.
                if (isButtonClicked)
                {
                    texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButtonPushed"];
                }
            }

            // Draw the button
            Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, containerLeft, containerTop);
            GUI.DrawTexture(position, texture);

            GUIStyle style = GuiMenuManager.Instance.LabelStyle;

            style.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
            style.alignment = TextAnchor.UpperCenter;

            int widthText = texture.width;
            int leftText = left;
            // The label is centered across the texture width, 8 units below its top, in Pt30.
            int topText = top + 8;

            FontHelper.SetFontSize(FontSize.Pt30);
            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftText, topText, widthText, 100, containerLeft, containerTop);
            LabelHelper.GuiLabel(position, label, style);
    	}

            /// <summary>
            /// Lays out one selectable icon in a row. Slot i starts at windowLeft + 10 +
            /// (borderWidth + 30) * i; for example, with a border 100 wide, index 2 starts at
            /// windowLeft + 270. The border is drawn only when selected, the button is registered
            /// only when clickable, and the Complete badge is shown only when complete.
            /// </summary>
            public static void DrawComplexityIcon(Texture icon, int windowLeft, int windowTop, string label, Delegates.DelegateWithManyParameters onClick, [CanBeNull] object[] parameters, int zeroBasedIndex, bool isSelected, bool isClickable = true, float opacity = 1, bool isComplete = false)
    	{
    		// Draw the icon
            ColorHelper.SetOpacity(opacity);

            int complexityIconWidth = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"].width;
            int complexityIconHeight = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"].height;
            const int spaceUntilBorder = 10;
            const int horizontalDistance = 30;

            int left = windowLeft + spaceUntilBorder + (complexityIconWidth + horizontalDistance) * zeroBasedIndex;
            int bottomBorderZeroElements = windowTop + 325;

            int left1 = left + (complexityIconWidth - icon.width) / 2;
            // Vertical centering leaves out a 32-unit strip at the bottom of the border, which
            // keeps the icon above the label area.
            int bottom = bottomBorderZeroElements + (complexityIconHeight - 32 - icon.height) / 2;

            // Complexity position
            Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left1, bottom, icon.width, icon.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
            GUI.DrawTexture(position, icon);

            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = ColorHelper.AlmostWhiteColor;
            style.alignment = TextAnchor.UpperCenter;

            // The label box is 10 units wider than the slot on each side and starts 65 units below
            // the border top.
            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 10, bottomBorderZeroElements + 65, complexityIconWidth + 20, complexityIconHeight, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
            LabelHelper.GuiLabel(position, label, style);

            // The opacity argument applies only to the icon and the label; the border and the
            // badge are drawn at full opacity.
            ColorHelper.SetOpacity(1f);
            Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"];
            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, bottomBorderZeroElements, texture.width, texture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
            if (isSelected)
            {
                GUI.DrawTexture(position, texture);
            }
            if (isClickable)
            {
                ButtonHelper.Button(position, onClick, parameters);
            }

    		// Draw the "Complete" Sign
    		if (isComplete)
    		{
                Texture textureComplete = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplete"];
                // The badge sits 5 units left of the border's horizontal middle, with its bottom
                // 30 units below the border top.
                position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + texture.width / 2 - 5, bottomBorderZeroElements - textureComplete.height + 30, textureComplete.width, textureComplete.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(position, textureComplete);
    		}
    	}

            public static void DrawComplexityIconAtWindowSmall(Texture icon, string label, Delegates.DelegateWithManyParameters onClick, [CanBeNull] object[] parameters, int zeroBasedIndex, bool isSelected, bool isClickable = true, float opacity = 1, bool isComplete = false)
    	{
    		// The icon row is placed in the small window, with its top at 59.
    		DrawComplexityIcon(icon, Consts.MainWindowSmallLeft, 59, label, onClick, parameters, zeroBasedIndex, isSelected, isClickable, opacity, isComplete);
    	}

            /// <summary>
            /// Builds a confirmation box from the profile item pieces: line1 is drawn as the pilot
            /// name and line2 as a parameter, inside a container anchored at (130, 230), with
            /// buttons 105 units lower. When needToHighlightButton is true, isOkButtonSelected
            /// decides whether the OK or the cancel button is highlighted, so at most one is
            /// highlighted.
            /// </summary>
            public static void DrawConfirmation(
				Delegates.DelegateWithManyParameters onOkClick,
				[CanBeNull] object[] parametersOk,
				Delegates.DelegateWithManyParameters onCancelClick,
				[CanBeNull] object[] parametersCancel,
				string line1,
				string line2,
				bool yesNoButNotOkCancel,
				bool drawCancelButton,
				string okButtonName = null,
				string cancelButtonName = null,
				bool needToHighlightButton = false,
				bool isOkButtonSelected = false)
            {
                int windowLeft = Consts.MainWindowLeftNotScaleFrom;
                int windowTop = Consts.MainWindowTopNotScaleFrom;
                int containerLeftNotScaleFrom = 130;
                int containerTopNotScaleFrom = 230;

                bool isRightButton = true;
                const float maxOpacityForPilotName = 1f;

                FontHelper.SetFontSize(FontSize.Pt30);
                
                DrawProfileItemTexture(null, null, windowLeft, windowTop, containerLeftNotScaleFrom, containerTopNotScaleFrom, maxOpacityForPilotName);

                DrawProfilePilotName(line1, windowLeft, windowTop, containerLeftNotScaleFrom, containerTopNotScaleFrom, maxOpacityForPilotName);
                DrawProfileParameter(line2, null, windowLeft, windowTop, containerLeftNotScaleFrom + Consts.ProfileItemFirstParameterLeftOffset, containerTopNotScaleFrom, maxOpacityForPilotName);
                // The default texts are Yes/No when yesNoButNotOkCancel is true and Ok/Cancel
                // otherwise; a non-empty custom name replaces the default.
                string okButtonText = yesNoButNotOkCancel ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.Ok);
                // Exactly one of the two OK blocks runs on each call. NeedToExtendButtonRegion
                // decides whether the OK button is drawn before or after the cancel button.
                if (AlertHelper.NeedToExtendButtonRegion)
                {
                    if (!string.IsNullOrEmpty(okButtonName))
                    {
                        okButtonText = okButtonName;
                    }

                    DrawRightButtonOnAnyWindow(onOkClick, parametersOk, okButtonText, 0, 0, windowLeft, windowTop, containerLeftNotScaleFrom + Consts.ProfileItemRightButtonLeftOffset, containerTopNotScaleFrom + 105, TextAnchor.UpperCenter, true, isRightButton, false, needToHighlightButton && isOkButtonSelected);
                }

                // The cancel button is optional; the OK button is always drawn.
                if (drawCancelButton)
                {
                    string notOkButtonText = yesNoButNotOkCancel ? LocalizationManager.ToLocalizedString(LocalizationKey.No) : LocalizationManager.ToLocalizedString(LocalizationKey.Cancel);
                    if (!string.IsNullOrEmpty(cancelButtonName))
                    {
                        notOkButtonText = cancelButtonName;
                    }
                    DrawRightLeftButtonOnAnyWindow(onCancelClick, parametersCancel, notOkButtonText, 0, 0, windowLeft, windowTop, containerLeftNotScaleFrom + Consts.ProfileItemRightLeftButtonLeftOffset, containerTopNotScaleFrom + 105, TextAnchor.UpperCenter, false, false, true, isRightButton, false, needToHighlightButton && !isOkButtonSelected, false);
                }
               

                if (!AlertHelper.NeedToExtendButtonRegion)
                {
                    if (!string.IsNullOrEmpty(okButtonName))
                    {
                        okButtonText = okButtonName;
                    }

                    DrawRightButtonOnAnyWindow(onOkClick, parametersOk, okButtonText, 0, 0, windowLeft, windowTop, containerLeftNotScaleFrom + Consts.ProfileItemRightButtonLeftOffset, containerTopNotScaleFrom + 105, TextAnchor.UpperCenter, true, isRightButton, false, needToHighlightButton && isOkButtonSelected);
                }
            }

    	/// <summary>
    	/// Draws a backing box and a scrolling area holding an optional label and optional custom
    	/// content. Heights are measured in device pixels and divided by SizeMultiplier wherever a
    	/// virtual-unit value is needed. Non-zero contentWidth and contentHeight replace the
    	/// measured size.
    	/// </summary>
    	public static void DrawDescription(
				[CanBeNull] string label,
				int windowLeft,
				int windowTop,
				int containerLeftNotScaleFrom,
				int containerTopNotScaleFrom,
				FontSize fontSize,
				int sliderHeight,
				[CanBeNull] Delegates.DelegateWithoutParameters drawContent = null,
				int contentHeight = 0,
				int contentWidth = 0)
    	{
    		// Draw the content
            FontHelper.SetFontSize(fontSize);
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = ColorHelper.LightBlueColor;
            int maxLabelWidth = 690;
            int labelWidth = maxLabelWidth;
            if (label != null)
            {
                labelWidth = (int)(style.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier);
            }

            if (labelWidth > maxLabelWidth)
            {
                labelWidth = maxLabelWidth;
            }

            labelWidth = maxLabelWidth;
            // Without a label, the content height starts as sliderHeight.
            int contentActualHeight = sliderHeight;
            int contentActualWidth = labelWidth;
            
            if (label != null)
            {
                // The label height is measured at 690 units wide, converted to pixels, so the
                // result is in pixels.
                contentActualHeight = (int)style.CalcHeight(StyleHelper.GuiContent(label), maxLabelWidth * DeviceMultipliers.SizeMultiplier);
            }

            const int MarginX = 5;
            // Descriptions on the ChooseMission dialog get no vertical margin; all other dialogs
            // get 5 units above and below.
            int marginY = DialogsHelper.CurrentDialog == GameDialog.ChooseMission ? 0 : 5;
            int leftPadding = 7;
            int topPadding = 56;
            
            if (contentWidth != 0)
            {
                contentActualWidth = contentWidth;
            }
            
            if (contentHeight != 0)
            {
                // contentHeight is given in virtual units and is converted to pixels to match the
                // measured value.
                contentActualHeight = (int)(contentHeight * DeviceMultipliers.SizeMultiplier);
            }

            Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuDescriptionBack"];
            // The box height is the smaller of the content height in units and sliderHeight, plus
            // the margins. For example, with a multiplier of 2 and 400 px of text, the content is
            // 200 units, so the box is 200 + 10 instead of 445 + 10.
            Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + leftPadding, windowTop + topPadding, contentActualWidth + MarginX * 2, ((int)(contentActualHeight / DeviceMultipliers.SizeMultiplier) < sliderHeight ? (int)(contentActualHeight / DeviceMultipliers.SizeMultiplier) : sliderHeight) + marginY * 2, containerLeftNotScaleFrom, containerTopNotScaleFrom);
            GUI.DrawTexture(position, texture, ScaleMode.StretchToFill);

            // Start the slider
            descriptionSlider.BeginSlider(windowLeft + leftPadding + MarginX, windowTop + topPadding + marginY, contentActualWidth, sliderHeight, containerLeftNotScaleFrom, containerTopNotScaleFrom, 0, 0, contentActualWidth, (int)(contentActualHeight / DeviceMultipliers.SizeMultiplier));

            // Inside the slider, positions are relative to its origin; the label rectangle has 100
            // spare units of height below the measured text.
            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, contentActualWidth, (int)(contentActualHeight / DeviceMultipliers.SizeMultiplier) + 100, -1, -1);
            
			if (label != null)
            {
				LabelHelper.GuiLabel(
					position,
					label,
					style);
            }

			// Custom content is drawn after the label, inside the same scrolling area.
			if (drawContent != null)
			{
				drawContent();
			}

            // EndSlider must follow the content. The scrollbar is drawn afterwards, 5 units inside
            // the box's right edge, and spans sliderHeight plus both margins.
            descriptionSlider.EndSlider();
            descriptionSlider.DrawVerticalScrollBar(windowLeft + leftPadding + contentActualWidth + MarginX * 2 - 5, windowTop + topPadding, sliderHeight + marginY * 2, containerLeftNotScaleFrom, containerTopNotScaleFrom);
    	}

    	public static void DrawDescriptionAtSpecifiedPosition(
				[CanBeNull] string label,
				int left,
				int top,
				bool isOnSmallWindow,
				bool isInGame,
				[CanBeNull] Delegates.DelegateWithoutParameters drawContent = null,
				int contentHeight = 0,
				int contentWidth = 0,
				int sliderHeight = 445,
				bool isBigFont = false)
    	{
    		// Small windows use the small-window anchors whether or not isInGame is set; big
    		// windows use the main-window anchors. isBigFont selects Pt36 over Pt30.
    		DrawDescription(label, left, top, isOnSmallWindow ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom, isOnSmallWindow ? isInGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom, isBigFont ? FontSize.Pt36 : FontSize.Pt30, sliderHeight, drawContent, contentHeight, contentWidth);
    	}

    	public static void DrawDescriptionAtWindowBig(
				[CanBeNull] string label,
				[CanBeNull] Delegates.DelegateWithoutParameters drawContent = null,
				int contentHeight = 0,
				int contentWidth = 0,
				int sliderHeight = 445,
				bool isBigFont = false)
    	{
    		// The big window places the description at (120, 63) with the main-window anchors.
    		DrawDescription(label, 120, 63, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, isBigFont ? FontSize.Pt36 : FontSize.Pt30, sliderHeight, drawContent, contentHeight, contentWidth);
    	}

    	public static void DrawDescriptionAtWindowSmall(
				[CanBeNull] string label,
				bool isVerySmallFont = false)
    	{
            // The small window uses a 360-unit slider at top 59, with Pt24 when isVerySmallFont is
            // true and Pt30 otherwise.
            DrawDescription(label, Consts.MainWindowSmallLeft, 59, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, isVerySmallFont ? FontSize.Pt24 : FontSize.Pt30, 360);
    	}

    	/// <summary>
    	/// Draws a drop-up tile above the bottom bar at y 417 (anchor 514). Its left edge is
    	/// GetLeftForIcon - 53, shifted 150 to the right for the right-hand variant. leftStrong
    	/// replaces that position but not the horizontal anchor.
    	/// </summary>
    	public static void DrawDropUp(Delegates.DelegateWithoutParameters onClick, Texture textureDropUp, Texture textureIcon, string label, bool isRightNotLeft, int iconIndex, int iconsCount, bool enabled = true, float opacity = 1f, int leftStrong = -1)
    	{
    		// Draw the icon
            ColorHelper.SetOpacity(opacity);

            // Calculate
            const int Bottom = 417;
            int left = GetLeftForIcon(iconIndex, iconsCount) - 53 + (isRightNotLeft ? 1 : 0) * 150;
            if (leftStrong != -1)
            {
                left = leftStrong;
            }

    		// not scale from variables with popular constant
            int containerLeft = GetLeftForIcon(iconIndex, iconsCount) - 53;
            
            // The anchor stays at the unshifted position, so the left and right variants scale
            // from the same point.
            Rect position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, Bottom, textureDropUp.width, textureDropUp.height, containerLeft, 514);
            GUI.DrawTexture(position, textureDropUp);

    		// Draw the button
            if (enabled)
            {
                // A disabled tile is still drawn but registers no button, and its label turns dark
                // grey.
                ButtonHelper.Button(position, onClick);
            }

            // The icon is centered in the tile, leaving out the bottom 50 units, which the label
            // occupies.
            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (textureDropUp.width - textureIcon.width) / 2, Bottom + (textureDropUp.height - 50 - textureIcon.height) / 2, textureIcon.width, textureIcon.height, containerLeft, 514);
            GUI.DrawTexture(position, textureIcon);

            FontHelper.SetFontSize(FontSize.Pt30);

            // The label starts 45 units below the tile top and is 50 units wider than the tile on
            // each side.
            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 50, Bottom + 45, textureDropUp.width + 100, 100, containerLeft, 514);
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.UpperCenter;
            style.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
            LabelHelper.GuiLabel(position, label, style);
            // Opacity is reset at the end so that the faded drop-up does not affect later drawing.
            ColorHelper.ResetOpacity();
    	}
    }
    }
}
