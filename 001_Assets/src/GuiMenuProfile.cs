/*
 * Draws and handles the profile screen in Unity's immediate-mode GUI. On each OnGui call it uses
 * the private dialog value to choose what to draw: the current pilot's card with statistics or
 * rewards, an InputBox for creating or renaming a pilot, or a sign-in/register form drawn on top.
 * Static fields carry the state between frames, so the dialog value, the login and password
 * buffers and isRegisterMode stay as they are until a click handler, Back or a public callback
 * changes them. Update turns touch drags into the scroll position that DrawRewardsUnderStatistics
 * later passes to GUI.BeginScrollView. Handlers either switch the dialog, change and persist
 * Profile, or pass credentials to PlayerProfileHelper, whose results return through the public
 * methods near the end.
 */
using System;
using Assets.Plugins.Analytics;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Helpers;
using Assets.Scripts.Localization;
using Assets.Scripts.Multibot;
using Assets.Scripts.World.Players.Rewards;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Multibot;
using Irrelevant.Assets.Scripts.Utils.Versioning;
using UnityEngine;

public static class GuiMenuProfile
{
    /// <summary>
    /// Caps pilot names in both InputBox dialogs and is passed to DrawStatisticsParameter. The same
    /// value is also added as a pixel offset in DrawStatisticParameter for Japanese and as the base
    /// x in DrawLongSignInButton, so changing it moves those elements too.
    /// </summary>
    private const int MaxNameLength = 10;
    /// <summary>
    /// Minimum time, measured from codeEnteredTime, before OnRestoreTransferFailed shows its
    /// notification. Failures that arrive earlier are held back by DelayHelper until this much time
    /// has passed.
    /// </summary>
    private const float SecondsToRestoreProfile = 10f;

    /// <summary>
    /// Selects the panel OnGui draws. DrawMainBox maps ViewPilotStatistic, ViewRewards and Transfer
    /// to the pilot card, and CreatePilot and NameChanging to the InputBox. SignIn is drawn
    /// separately at the end of OnGui, and DeletePilot draws nothing in the main box but still
    /// hides the create and sign-in buttons.
    /// </summary>
    private enum Dialog
    {
        ViewPilotStatistic,
        ViewRewards,
        CreatePilot,
        DeletePilot,
        NameChanging,
        Transfer,
        SignIn
    }

    /// <summary>
    /// Login text shared by the desktop text field, the mobile keyboard helper and
    /// KeyboardBtnClick. It is kept after a successful credential login or registration and cleared
    /// only by CleareRegisterForm.
    /// </summary>
    private static string login = string.Empty;

    /// <summary>
    /// Password buffer fed from the same three sources as login. The success paths of OnLoginClick
    /// and OnRegisterProfileClick empty it.
    /// </summary>
    private static string password = string.Empty;

    /// <summary>
    /// Filled from FacebookBinding.UserId by LoginByFacebookAccount. When it is non-empty,
    /// OnLoginClick and OnRegisterProfileClick go ahead even if login or password is empty.
    /// </summary>
    private static string fbUserId = string.Empty;

    /// <summary>
    /// Chooses between the register wording and handlers and the log-in ones in the caption, the
    /// FacebookBinding button, the main button and the bottom tabs. It starts true, Back from
    /// SignIn sets it false, and InitializeSignInPage sets it true again for guests.
    /// </summary>
    private static bool isRegisterMode = true;

    public static bool DontShowKeyboard { get; set; }

    /// <summary>
    /// Replaced by a new InputBox each time the create or rename dialog opens, which discards any
    /// text typed before. It is null until one of them opens, which is why KeyboardBtnClick checks
    /// it before forwarding characters.
    /// </summary>
    private static InputBox inputBox;

    /// <summary>
    /// Set once by TryToRestoreIfNoPilots and never cleared here, so the automatic restore runs at
    /// most once while the process lives.
    /// </summary>
    private static bool isProfileServerAvailabilityChecked;
    /// <summary>
    /// Passed by ref to the shared arrow drawer. DrawArrows sets it from the list position before
    /// each draw, and the select handlers set it around the switch.
    /// </summary>
    private static bool selectNextPilotClicked;
    private static bool selectPrevPilotClicked;
    /// <summary>
    /// Blocks TryToRestoreIfNoPilots after a manual store or restore until ResetStoreRestorePressed
    /// clears it.
    /// </summary>
    private static bool storeRestorePressed;
    /// <summary>
    /// While true, OnGui covers the SignIn form with a loading screen.
    /// OnRestoreTransferFailedOnTimer sets it back to false.
    /// </summary>
    private static bool isTryingToRestoreTransferProfile;
    /// <summary>
    /// Remembers the dialog that was open when the sign-in page opened, so ActiveProfileInfoDialog
    /// can reopen the rewards tab on the way back.
    /// </summary>
    private static Dialog dialogBeforeTransfer;

    /// <summary>
    /// Horizontal offset of the reward strip under the statistics. Update's touch handling writes
    /// it, and GUI.BeginScrollView reads it and returns it again each frame.
    /// </summary>
    private static Vector2 scrollPosition;
    /// <summary>
    /// Screen rect of the reward strip, written by DrawRewardsUnderStatistics during OnGui and read
    /// by the touch test in the next Update. It stays at its default until rewards have been drawn
    /// once.
    /// </summary>
    private static Rect scroolContainerRect;
    /// <summary>
    /// Finger x and scroll x captured when a touch begins. Each drag offset is measured from these
    /// two values, not from the previous frame.
    /// </summary>
    private static float scrollPositionTouchStart;
    private static float scrollPositionSliderStart;

    /// <summary>
    /// Origin of the pilot card in reference pixels. Every element of the card is placed relative
    /// to these values and scaled with the matching NotScaleFrom anchor.
    /// </summary>
    private static readonly int Left = 120;
    private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
    private static readonly int Top = 63;
    private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
    /// <summary>
    /// One slider instance is shared by Update, which advances it, and DrawListOfRewards on the
    /// rewards tab, which draws with it.
    /// </summary>
    private static readonly GuiMenuSlider slider = new GuiMenuSlider();

    /// <summary>
    /// Starting x of the first statistics row. DrawParametersOnTheFirstLine recomputes it every
    /// frame to centre the row, and the next frame uses the new value.
    /// </summary>
    private static int pilotInfoLeftOffset = 10;

    private static Dialog dialog;

    /// <summary>
    /// Request flag that other code can set to open the register form. OnGui handles it once, then
    /// clears it, switches to register mode and opens SignIn.
    /// </summary>
    public static bool GoToRegisterForm { get; set; }

    /// <summary>
    /// The order of calls matters. CheckNoPilots can switch the view set by the line above into
    /// CreatePilot, and InitializeHelicopter runs last so it skips the helicopter in that case.
    /// </summary>
    public static void Awake()
    {
        GuiMenuPurchase.IsPurchaseButtonPressed = false;
        InitializeDialogForViewingPilot(true);
        CheckNoPilots();
        InitializeHelicopter();
    }

    /// <summary>
    /// Does nothing while the game is freezing. From SignIn it returns to the pilot card in log-in
    /// mode. With pilots, it cancels a create or rename back to the card, otherwise it rebuilds the
    /// helicopter and leaves for the main menu. With no pilots outside SignIn it stays put, so the
    /// user has to create a pilot first.
    /// </summary>
    public static void Back()
    {
        if (!PlayerProfileHelper.IsGameFreezing)
        {
            if (inputBox != null)
            {
                inputBox.HideKeyboard();
            }

            if (dialog == Dialog.SignIn)
            {
                isRegisterMode = false;
                ActiveProfileInfoDialog();
            }
            else
            {
                if (!Profile.NoPilots)
                {
                    if (dialog == Dialog.CreatePilot || dialog == Dialog.NameChanging)
                    {
                        ActiveProfileInfoDialog();
                    }
                    else
                    {
                        GuiMenuCommon.Helicopter.InitializeHelicopter();
                        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.MainMenu);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns to the statistics view first, then reopens the rewards tab if the sign-in page was
    /// opened from there. dialogBeforeTransfer is set only in InitializeSignInPage and is read
    /// again on every later call.
    /// </summary>
    private static void ActiveProfileInfoDialog()
    {
        InitializeDialogForViewingPilot(false);
        if (dialogBeforeTransfer == Dialog.ViewRewards)
        {
            OnRewardCilck(null);
        }
    }


    /// <summary>
    /// Runs once per GUI event. CheckNoPilots comes first so that an authorized profile with no
    /// pilots switches to creation before anything is drawn. The main box and buttons come next,
    /// and the SignIn overlay is drawn last so it lies on top of them.
    /// </summary>
    public static void OnGui()
    {
        CheckNoPilots();
        if (!Profile.NoPilots || dialog != Dialog.CreatePilot || dialog != Dialog.NameChanging)
        {
            // Hides the Back button and the title while the game is freezing, which together with
            // the forced SignIn below keeps the user in the form.
            if (!PlayerProfileHelper.IsGameFreezing)
            {
                DrawBackButton();
                DrawTitle();
            }
        }

        DrawMainBox();
        DrawCreateButton();

        // Only standalone builds show the time of the last synchronization under the window.
        if (Version.IsStandalone)
        {
            DrawLastStoredString();
        }

        // While freezing, the dialog is forced back to SignIn on every frame, so handlers that
        // change it only take effect for the rest of that frame.
        if (PlayerProfileHelper.IsGameFreezing || GoToRegisterForm)
        {
            if (GoToRegisterForm)
            {
                GoToRegisterForm = false;
                isRegisterMode = true;
            }

            dialog = Dialog.SignIn;
        }

        if (dialog == Dialog.SignIn)
        {
            // Reads the flag once, so both checks below use its value from before DrawSignInBox
            // runs, even if a handler inside that call changes it.
            var restoredTransferProfile_cached = isTryingToRestoreTransferProfile;

            if (!restoredTransferProfile_cached)
            {
                ButtonHelper.NeedToDrawButton = true;
            }

            DrawSignInBox();

            if (restoredTransferProfile_cached)
            {
                // Drawn after the form so the loading screen covers it while a transfer restore is
                // pending.
                GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f);
                ButtonHelper.NeedToDrawButton = true;
            }
        }
    }

    /// <summary>
    /// Toggled by the on-screen Shift key. It changes only the letters a to z. Digits and symbols
    /// are added as they are.
    /// </summary>
    private static bool shiftKey;

    /// <summary>
    /// Lays out an on-screen keyboard on a 70-pixel grid starting at x 25 and y 60. Letters a to m
    /// fill row 0 in columns 0 to 12, and n to z fill row 1. The extended layout adds digits 0 to 7
    /// two per row in columns 0 and 1 from row 2. For example, '5' has index 5, so it lands in row
    /// 4, column 1, at x 95 and y 340.
    /// </summary>
    private static void DrawKeyboard(bool extended = false)
    {
        var tile = 70;
        var rowIndex = 0;
        var columnIndex = 0;
        var startFrom = 25;

        for (var i = 'a'; i <= 'z'; i++)
        {
            var ch = i;
            if (shiftKey)
            {
                ch = char.ToUpper(ch);
            }

            GuiMenuCommon.Draw.DrawKeyboardBtn(KeyboardBtnClick, new object[] { ch }, ch.ToString(),
                                               tile * columnIndex + startFrom, rowIndex * tile + 60);

            columnIndex++;

            if (i == 'm')
            {
                rowIndex++;
                columnIndex = 0;
            }
        }

        if (extended)
        {
            rowIndex++;
            var digitsFirstRow = rowIndex;
            columnIndex = 0;

            for (var i = '0'; i <= '7'; i++)
            {
                var ch = i;
                GuiMenuCommon.Draw.DrawKeyboardBtn(KeyboardBtnClick, new object[] { ch }, ch.ToString(),
                                                   tile * columnIndex + startFrom, rowIndex * tile + 60);
                columnIndex++;

                if (columnIndex == 2)
                {
                    columnIndex = 0;
                    rowIndex++;
                }
            }

            // The remaining keys go back to the first digit row and fill columns 11 and 12, two
            // per row. '8' and '9' go in row 2, '@' and '-' in row 3, '_' and '.' in row 4, and
            // Del and Shift in row 5, where column 11 is at x 795.
            rowIndex = digitsFirstRow;
            columnIndex = 11;

            // 'b' and 's' are only markers in this array for the Del and Shift keys. Those keys
            // send the strings "Del" and "Shift", never the letters.
            var specialChars = new[] { '8', '9', '@', '-', '_', '.', 'b', 's' };

            foreach (var ch in specialChars)
            {
                if (ch == 'b')
                {
                    GuiMenuCommon.Draw.DrawKeyboardBtn(KeyboardBtnClick, new object[] { "Del" }, "Del",
                                                       tile * columnIndex + startFrom, rowIndex * tile + 60);
                }
                else if (ch == 's')
                {
                    GuiMenuCommon.Draw.DrawKeyboardBtn(KeyboardBtnClick, new object[] { "Shift" }, "Shift",
                                                       tile * columnIndex + startFrom, rowIndex * tile + 60);
                }
                else
                {
                    GuiMenuCommon.Draw.DrawKeyboardBtn(KeyboardBtnClick, new object[] { ch },
                                                       ch.ToString().ToUpper(), tile * columnIndex + startFrom,
                                                       rowIndex * tile + 60);
                }

                columnIndex++;

                if (columnIndex == 13)
                {
                    columnIndex = 11;
                    rowIndex++;
                }
            }
        }
    }

    /// <summary>
    /// A string payload is a command and a char payload is text. Del removes the last character of
    /// password when the focused control is named "password", otherwise of login, and does nothing
    /// when that buffer is empty. The control names come from GUI.SetNextControlName in
    /// DrawTextIntoLoginBox.
    /// </summary>
    private static void KeyboardBtnClick(object[] objects)
    {
        if (objects[0] is string)
        {
            if (objects[0].Equals("Del"))
            {
                if (GUI.GetNameOfFocusedControl() != "password" && login.Length > 0)
                {
                    login = login.Remove(login.Length - 1);
                }

                if (GUI.GetNameOfFocusedControl() == "password" && password.Length > 0)
                {
                    password = password.Remove(password.Length - 1);
                }
            }

            if (objects[0].Equals("Shift"))
            {
                shiftKey = !shiftKey;
            }
        }
        else
        {
            var ch = (char)objects[0];


            // In the sign-in form the character goes to whichever buffer has focus. In any other
            // dialog it goes to the open InputBox, and with no InputBox it is dropped.
            if (dialog == Dialog.SignIn)
            {
                if (GUI.GetNameOfFocusedControl() != "password")
                {
                    login += ch;
                }

                if (GUI.GetNameOfFocusedControl() == "password")
                {
                    password += ch;
                }
            }
            else if (inputBox != null)
            {
                inputBox.AddChar(ch);
            }
        }
    }

    /// <summary>
    /// Allows TryToRestoreIfNoPilots to run its automatic restore again after a manual store or
    /// restore.
    /// </summary>
    public static void ResetStoreRestorePressed()
    {
        storeRestorePressed = false;
    }

    /// <summary>
    /// Called every frame, separately from OnGui. It advances the shared rewards slider and applies
    /// touch drags to the reward strip under the statistics.
    /// </summary>
    public static void Update()
    {
        slider.Update();
        UpdateRewardsUnderStatisticsSlider();
    }

    /// <summary>
    /// Only single-finger touches inside the strip rect saved by the last OnGui count. A drag moves
    /// the strip only after it is more than 20 pixels from its start point. For example, a touch
    /// that starts at x 500 with scroll 0 and moves to 470 gives a difference of 30, so the scroll
    /// becomes 30 and the strip follows the finger. At 490 the difference is only 10 and nothing
    /// moves.
    /// </summary>
    private static void UpdateRewardsUnderStatisticsSlider()
    {
        var fingersCount = Input.touchCount;
        if (fingersCount == 1)
        {
            var touch = Input.GetTouch(0);

            if (RectHelper.IsTouchInRect(touch, scroolContainerRect))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    scrollPositionTouchStart = touch.position.x;
                    scrollPositionSliderStart = scrollPosition.x;
                }

                if (touch.phase == TouchPhase.Moved)
                {
                    if (Math.Abs(scrollPositionTouchStart - touch.position.x) > 20)
                    {
                        scrollPosition.x = scrollPositionSliderStart + (scrollPositionTouchStart - touch.position.x);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cancel callback for the rename box and for the create box when pilots already exist. It
    /// returns to the statistics view.
    /// </summary>
    private static void CancelCreateNewPilot(object[] objects)
    {
        InitializeDialogForViewingPilot();
    }

    /// <summary>
    /// Only authorized users are pushed into pilot creation, so a guest with no pilots stays on the
    /// current dialog. Calling it every frame is harmless because InitializeDialogForCreatingPilot
    /// does nothing once CreatePilot is active, which keeps the typed text.
    /// </summary>
    private static void CheckNoPilots()
    {
        if (Profile.NoPilots && ProfileDataLocal.ProfileData.IsAuthorizedUser)
        {
            InitializeDialogForCreatingPilot();
        }
    }

    /// <summary>
    /// PilotHelper decides whether the name in inputBox is accepted. If it is not, the dialog stays
    /// open. If it is, the preview helicopter is removed, StartNewGame trims the pilot list when
    /// the game is freezing, and the menu moves to the shop.
    /// </summary>
    private static void CreateNewPilot(object[] objects)
    {
        if (PilotHelper.CreateNewPilot(inputBox.Text))
        {
            GuiMenuCommon.Helicopter.DestroyHelicopter();

            if (PlayerProfileHelper.IsGameFreezing)
            {
                StartNewGame();
            }

            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Shop);
        }
    }

    /// <summary>
    /// After an accepted rename the free rename is used up, so the next one goes through the
    /// purchase in OnChangeNameClick. The profile is saved at once, before returning to the card.
    /// </summary>
    private static void ChangePilotName(object[] objects)
    {
        if (PilotHelper.ChangePilotName(inputBox.Text))
        {
            Profile.Pilot.CanChangeName = false;
            Profile.SynchronizeWithPlayerPrefsImmediately();
            InitializeDialogForViewingPilot();
        }
    }

    /// <summary>
    /// Removes the current pilot, selects the one now at index 0 and marks it selected, then saves.
    /// For example, pilots A, B, C with B current become A, C with A current. If the list becomes
    /// empty, the helicopter is removed and pilot creation is forced.
    /// </summary>
    private static void DeleteCurrentPilot(object[] objects)
    {
        Profile.Pilots.Remove(Profile.Pilot);
        if (!Profile.NoPilots)
        {
            Profile.Pilot = Profile.Pilots[0];
            Profile.Pilot.IsSelected = true;
        }

        Profile.SynchronizeWithPlayerPrefs(true);

        if (Profile.NoPilots)
        {
            GuiMenuCommon.Helicopter.DestroyHelicopter();
            InitializeDialogForCreatingPilot();
        }
        else
        {
            GuiMenuCommon.Helicopter.InitializeHelicopter();
        }
    }

    /// <summary>
    /// Arrows appear only with two or more pilots. The prev flag is true at index 0 and the next
    /// flag at the last index. For example, with three pilots at index 2 only the next flag is
    /// true.
    /// </summary>
    private static void DrawArrows()
    {
        if (Profile.PilotsCount > 1)
        {
            selectPrevPilotClicked = Profile.IndexOfPilot == 0;
            selectNextPilotClicked = Profile.IndexOfPilot == Profile.PilotsCount - 1;
            GuiMenuCommon.Draw.DrawArrows(SelectPreviousPilot, null, SelectNextPilot, null, false, ref selectPrevPilotClicked, ref selectNextPilotClicked, 30, 860, 280);
        }
    }

    private static void DrawBackButton()
    {
        var label = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        // The last argument is true when pilots exist or the sign-in page is open.
        GuiMenuCommon.Draw.DrawMainTopButton(label, Back, ((!Profile.NoPilots)) || (dialog == Dialog.SignIn));
    }

    private static void DrawBox()
    {
        GuiMenuCommon.Draw.DrawMainWindow();
    }

    /// <summary>
    /// Draws the delete and change-name buttons at the bottom of the pilot card.
    /// </summary>
    private static void DrawButtons()
    {
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnDeleteClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Delete), true);
        GuiMenuCommon.Draw.DrawRightLeftButtonOnMainWindow(OnChangeNameClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.ChangingName));
    }

    /// <summary>
    /// The sign-in and create-pilot buttons are shown only in ViewPilotStatistic and ViewRewards,
    /// since every other dialog is excluded.
    /// </summary>
    private static void DrawCreateButton()
    {
        if (dialog != Dialog.CreatePilot &&
            dialog != Dialog.DeletePilot &&
            dialog != Dialog.Transfer &&
            dialog != Dialog.NameChanging &&
            dialog != Dialog.SignIn)
        {
            DrawSignInAndCreateNewPilotButtons();
        }
    }

    /// <summary>
    /// Guests get Sign in and everyone else gets Sign out. That button is clickable only with
    /// internet, while the create-pilot button is always enabled.
    /// </summary>
    private static void DrawSignInAndCreateNewPilotButtons()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        if (ProfileDataLocal.ProfileData.IsGuest)
        {
            DrawLongSignInButton(true, LocalizationManager.ToLocalizedString(LocalizationKey.SignIn).ToUpper(), OnSignInClick, null, NetworkManager.IsInternetAvailable);
        }
        else
        {
            DrawLongSignInButton(true, LocalizationManager.ToLocalizedString(LocalizationKey.SignOut).ToUpper(), OnSignOutClick, null, NetworkManager.IsInternetAvailable);
        }

        DrawLongSignInButton(false, LocalizationManager.ToLocalizedString(LocalizationKey.CreateNewPilot).ToUpper(), OnCreateClick, null, true);
    }

    private static void DrawCreateNewPilot()
    {
        inputBox.OnGui();
    }

    private static void DrawChangingNamePilot()
    {
        inputBox.OnGui();
    }

    /// <summary>
    /// Nothing is drawn until the profile holds a synchronization time. The label sits at y 615
    /// when the vertical multiplier does not exceed the size multiplier, otherwise at 605.
    /// </summary>
    private static void DrawLastStoredString()
    {
        if (!string.IsNullOrEmpty(Profile.ProfileData.ProfileLastTimeSynchronized))
        {
            FontHelper.SetFontSize(FontSize.Pt24);

            var YOffset = DeviceMultipliers.VerticalMultiplier <= DeviceMultipliers.SizeMultiplier ? 615 : 605;

            Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 5, YOffset, 500, 100, 0, 640);
            GUIStyle labelStyle = StyleHelper.LabelStyle;
            labelStyle.normal.textColor = ColorHelper.DarkGreyColor;
            string lastStoredAt = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.LastStoredAt), Profile.ProfileData.ProfileLastTimeSynchronized);
            LabelHelper.GuiLabel(labelRect, lastStoredAt, labelStyle);
        }
    }

    /// <summary>
    /// SignIn, DeletePilot and Transfer have no input box to draw, and SignIn's form is drawn later
    /// by OnGui.
    /// </summary>
    private static void DrawMainBox()
    {
        switch (dialog)
        {
            case Dialog.ViewPilotStatistic:
            case Dialog.ViewRewards:
            case Dialog.Transfer:
                DrawPilot();
                break;
            case Dialog.CreatePilot:
                DrawCreateNewPilot();
                break;
            case Dialog.NameChanging:
                DrawChangingNamePilot();
                break;
        }
    }

    /// <summary>
    /// Uses the same anchor as the reward list, Left + 30 and Top + 235, so the message takes the
    /// place of the list.
    /// </summary>
    private static void DrawNoRewards()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = ColorHelper.LightBlueColor;
        labelStyle.alignment = TextAnchor.MiddleCenter;
        var noRewardsYet = LocalizationManager.ToLocalizedString(LocalizationKey.NoRewardsYet);

        Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Left + 30, Top + 235, 650, 200, LeftNotScaleFrom, TopNotScaleFrom);
        LabelHelper.GuiLabel(labelRect, noRewardsYet, labelStyle);
    }

    /// <summary>
    /// Advances the running x by the width that DrawStatisticsParameter returns plus a gap of 25,
    /// so each following parameter starts right after the previous one.
    /// </summary>
    private static void DrawParameterOnTheFirstLine(string parameterName, string parameterValue, ref int currentLeftOffset)
    {
        var firstHorizonalLineYOffset = 75;
        var indexOffset = 25;
        var maxNameLength = 10;


        currentLeftOffset += GuiMenuCommon.Draw.DrawStatisticsParameter(Left + currentLeftOffset, Top + firstHorizonalLineYOffset,
                                                                        parameterName, parameterValue, LeftNotScaleFrom, TopNotScaleFrom,
                                                                        true, false, 700, maxNameLength, null, MaxNameLength);
        currentLeftOffset += indexOffset;
    }

    /// <summary>
    /// Centres three values in a 715-pixel row using the previous frame's width. For example,
    /// starting at 10 with widths 150, 140 and 160, the offset ends at 535, so the used width is
    /// 525 and the next start is (715 - 525) / 2 = 95. The next frame again uses 525, so 95 stays
    /// put. Frags and deaths are shown as combined totals.
    /// </summary>
    private static void DrawParametersOnTheFirstLine()
    {
        var currentLeftOffset = pilotInfoLeftOffset;

        var parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Frags);
        var parameterValue = (Profile.Pilot.FragsOnPlayers + Profile.Pilot.FragsOnBots).ToString();
        DrawParameterOnTheFirstLine(parameterName, parameterValue, ref currentLeftOffset);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Deaths);
        parameterValue = (Profile.Pilot.Deaths + Profile.Pilot.Crashes).ToString();
        DrawParameterOnTheFirstLine(parameterName, parameterValue, ref currentLeftOffset);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Flown);
        parameterValue = MoneyHelper.GetFormattedTimeHourMinutesString(Profile.Pilot.FlightSeconds);
        DrawParameterOnTheFirstLine(parameterName, parameterValue, ref currentLeftOffset);

        //Ровняем блок с хреначками
        pilotInfoLeftOffset = (715 - (currentLeftOffset - pilotInfoLeftOffset)) / 2;
    }

    /// <summary>
    /// The experience bar goes 125 pixels below the card top, under the first row of values.
    /// </summary>
    private static void DrawParametersOnTheSecondLine()
    {
        var secondHorizonalLineYOffset = 125;

        //Experience line
        GuiMenuCommon.Draw.DrawExperienceLine(Left + 5, Top + secondHorizonalLineYOffset, LeftNotScaleFrom, TopNotScaleFrom);
    }

    /// <summary>
    /// Draws nothing with no pilots. The box is drawn first so that the arrows, info, tab buttons,
    /// content and bottom buttons appear on top of it.
    /// </summary>
    private static void DrawPilot()
    {
        if (!Profile.NoPilots)
        {
            DrawBox();
            DrawArrows();
            DrawPilotInfo();
            DrawStatisticAwardsButtons();
            DrawPilotContent();
            DrawButtons();
        }
    }

    /// <summary>
    /// Only ViewPilotStatistic shows the statistics with the reward strip. ViewRewards and Transfer
    /// both fall to the full reward list.
    /// </summary>
    private static void DrawPilotContent()
    {
        if (dialog == Dialog.ViewPilotStatistic)
        {
            DrawStatistic();
            DrawRewardsUnderStatistics();
        }
        else
        {
            DrawRewards();
        }
    }

    private static void DrawPilotInfo()
    {
        DrawRankAndName();
        DrawParametersOnTheFirstLine();
        DrawParametersOnTheSecondLine();
    }

    /// <summary>
    /// The info background is drawn one pixel left of and 8 pixels below the card origin, and the
    /// rank icon, rank label and pilot name are drawn over it.
    /// </summary>
    private static void DrawRankAndName()
    {
        var rank = Profile.Pilot.Rank;
        GuiMenuCommon.Draw.DrawProfileInfoTexture(LeftNotScaleFrom, TopNotScaleFrom, Left - 1, Top + 8);
        GuiMenuCommon.Draw.DrawProfileRankTexture(rank, LeftNotScaleFrom, TopNotScaleFrom, Left, Top);
        GuiMenuCommon.Draw.DrawProfileRankLabel(rank, LeftNotScaleFrom, TopNotScaleFrom, Left, Top);
        GuiMenuCommon.Draw.DrawProfilePilotName(Profile.Pilot.Name, LeftNotScaleFrom, TopNotScaleFrom, Left, Top);
    }

    /// <summary>
    /// Shows the pilot's rewards two per row with the shared slider, or the no-rewards message when
    /// the list is empty.
    /// </summary>
    private static void DrawRewards()
    {
        int horizontalItemsCount = 2;
        var rewards = RewardHelper.AllGottenRewardsForCurrentPilot;

        if (rewards.Count > 0)
        {
            GuiMenuCommon.Draw.DrawListOfRewards(rewards, slider, Left + 30, Top + 235, LeftNotScaleFrom, TopNotScaleFrom, horizontalItemsCount);
        }
        else
        {
            DrawNoRewards();
        }
    }

    /// <summary>
    /// The container is always 7 × 90 = 630 wide but is centred by the number of visible columns,
    /// capped at 7, while the content is 90 pixels per reward. For example, 3 rewards give left =
    /// Left + (715 - 270) / 2 = Left + 222. 10 rewards give Left + 42 with 900 pixels of content,
    /// 270 of them scrollable. Each icon is a button that opens the rewards tab.
    /// </summary>
    private static void DrawRewardsUnderStatistics()
    {
        var rewards = RewardHelper.AllGottenRewardsForCurrentPilot;

        if (rewards.Count > 0)
        {
            var showColumns = 7;
            var rewardColumns = rewards.Count;
            if (rewardColumns > showColumns)
            {
                rewardColumns = showColumns;
            }

            var interval = 90;
            scroolContainerRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                         Left + (715 - rewardColumns * interval) / 2,
                                         Top + 400,
                                         interval * 7, 120,
                                         LeftNotScaleFrom, TopNotScaleFrom);

            var scrollRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, interval * rewards.Count, 120);

            // GUI.BeginScrollView returns the possibly adjusted position, and it is stored so that
            // Update's touch dragging continues from it.
            scrollPosition = GUI.BeginScrollView(scroolContainerRect, scrollPosition, scrollRect);


            for (var i = 0; i < rewards.Count; i++)
            {
                var reward = rewards[i];

                var texture = reward.Texture;

                var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i * interval, 0, texture.width, texture.height);

                GUI.DrawTexture(rect, texture);

                ButtonHelper.Button(rect, OnRewardCilck);
            }

            GUI.EndScrollView();
        }
    }

    private static void DrawStatistic()
    {
        DrawStatisticFirstColumn();
        DrawStatisticSecondColumn();
        DrawStatisticThirdColumn();
    }

    /// <summary>
    /// Draws the statistics and rewards tabs as a pair, with the rewards tab 160 pixels to the
    /// right. The two state flags are swapped between the tabs according to which dialog is active,
    /// so the current tab is drawn differently from the other one.
    /// </summary>
    private static void DrawStatisticAwardsButtons()
    {
        var statisticButtonYOffset = 293;
        var xOffset = 160;
        var rewardButtonYOffset = 240;

        var statisticLabel = LocalizationManager.ToLocalizedString(LocalizationKey.Statistics);
        var rewardLabel = LocalizationManager.ToLocalizedString(LocalizationKey.Rewards);

        GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(OnStatisticCilck, null, statisticLabel, statisticButtonYOffset, rewardButtonYOffset,
                                                       LeftNotScaleFrom, TopNotScaleFrom, 0, 0, false, TextAnchor.UpperCenter,
                                                       false, false, true, false,
                                                       !(dialog == Dialog.ViewPilotStatistic), dialog == Dialog.ViewPilotStatistic,
                                                       false, false);

        GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(OnRewardCilck, null, rewardLabel, statisticButtonYOffset, rewardButtonYOffset,
                                                       LeftNotScaleFrom, TopNotScaleFrom, xOffset, 0, true, TextAnchor.UpperCenter,
                                                       false, false, true, false,
                                                       !(dialog == Dialog.ViewRewards), dialog == Dialog.ViewRewards,
                                                       false, false);
    }

    /// <summary>
    /// Rows 0 to 3 of the left column show multiplayer frags, singleplayer frags, deaths and
    /// crashes separately. The card's first line shows their sums.
    /// </summary>
    private static void DrawStatisticFirstColumn()
    {
        var index = 0;

        var parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.FragsAtMultiplayer);
        var parameterValue = Profile.Pilot.FragsOnPlayers.ToString();

        DrawStatisticParameter(ref index, parameterName, parameterValue, 0);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.FragsAtSingleplayer);
        parameterValue = Profile.Pilot.FragsOnBots.ToString();

        DrawStatisticParameter(ref index, parameterName, parameterValue, 0);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Deaths);
        parameterValue = Profile.Pilot.Deaths.ToString();

        DrawStatisticParameter(ref index, parameterName, parameterValue, 0);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Crashes);
        parameterValue = Profile.Pilot.Crashes.ToString();

        DrawStatisticParameter(ref index, parameterName, parameterValue, 0);
    }

    /// <summary>
    /// Places a row at x = Left + 30 + column × 220 and y = Top + 245 + row × 30, 200 wide, or 235
    /// in column 2. For example, column 1, row 2 gives x 370 and y 368. Korean widens column 0 by
    /// 55 and narrows column 1 by 45 while moving it right. Japanese widens column 0 by 20 and
    /// moves columns 1 and 2 by 10. The name and value share one rect, left- and right-aligned.
    /// </summary>
    private static void DrawStatisticParameter(ref int index, string parameterName, string parameterValue, int columnNumber)
    {
        var maxLength = columnNumber == 2 ? 235 : 200;

        var xOffset = 220;
        var yOffset = 30;

        var x = Left + 30 + columnNumber * xOffset;
        var y = Top + 245 + index * yOffset;

        if (Profile.ProfileData.Language == Language.Korean)
        {
            if (columnNumber == 0)
            {
                maxLength = maxLength + 55;
            }

            if (columnNumber == 1)
            {
                maxLength = maxLength - 45;
                x += 45;
            }
        }

        if (Profile.ProfileData.Language == Language.Japanese)
        {
            if (columnNumber == 0)
            {
                maxLength += 20;
            }

            if (columnNumber == 1)
            {
                x += MaxNameLength;
            }

            if (columnNumber == 2)
            {
                maxLength -= MaxNameLength;
                x += MaxNameLength;
            }
        }

        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = ColorHelper.LightBlueColor;
        labelStyle.alignment = TextAnchor.UpperLeft;

        Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, y, maxLength, 100, LeftNotScaleFrom, TopNotScaleFrom);
        LabelHelper.GuiLabel(labelRect, parameterName, labelStyle);

        labelStyle.normal.textColor = ColorHelper.OrangeColor;
        labelStyle.alignment = TextAnchor.UpperRight;

        LabelHelper.GuiLabel(labelRect, parameterValue, labelStyle);

        // Advancing the index through the ref parameter lets each column call this in sequence
        // without tracking rows itself.
        index++;
    }

    /// <summary>
    /// Each row sums the same statistic over the three match types. Wins count only the NotOnlyBot
    /// fields.
    /// </summary>
    private static void DrawStatisticSecondColumn()
    {
        var index = 0;

        var parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GamesWon);
        var parameterValue = (Profile.Pilot.DeathMatchWonNotOnlyBot + Profile.Pilot.TeamWonNotOnlyBot + Profile.Pilot.VictimWonNotOnlyBot).ToString();

        DrawStatisticParameter(ref index, parameterName, parameterValue, 1);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GamesLost);
        parameterValue = (Profile.Pilot.DeathMatchLost + Profile.Pilot.TeamLost + Profile.Pilot.VictimLost).ToString();

        DrawStatisticParameter(ref index, parameterName, parameterValue, 1);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GamesJoined);
        parameterValue = (Profile.Pilot.DeathMatchJoined + Profile.Pilot.TeamJoined + Profile.Pilot.VictimJoined).ToString();

        DrawStatisticParameter(ref index, parameterName, parameterValue, 1);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GamesLeft);
        parameterValue = (Profile.Pilot.DeathMatchLeft + Profile.Pilot.TeamLeft + Profile.Pilot.VictimLeft).ToString();

        DrawStatisticParameter(ref index, parameterName, parameterValue, 1);
    }

    /// <summary>
    /// Accuracy is 100 × hits / shots as a float with two decimals, or "-" when there are no shots,
    /// which avoids dividing by zero. For example, 37 hits from 150 shots gives "24.67%".
    /// </summary>
    private static void DrawStatisticThirdColumn()
    {
        var index = 0;

        var parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.BulletAccuracy);
        var parameterValue = Profile.Pilot.BulletShotCount == 0 ? "-" : (100f * Profile.Pilot.BulletHitCount / Profile.Pilot.BulletShotCount).ToString("0.00") + "%";

        DrawStatisticParameter(ref index, parameterName, parameterValue, 2);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.MissileAccuracy);
        parameterValue = Profile.Pilot.RocketShotCount == 0 ? "-" : (100f * Profile.Pilot.RocketHitCount / Profile.Pilot.RocketShotCount).ToString("0.00") + "%";

        DrawStatisticParameter(ref index, parameterName, parameterValue, 2);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GuidedAccuracy);
        parameterValue = Profile.Pilot.AutoRocketShotCount == 0 ? "-" : (100f * Profile.Pilot.AutoRocketHitCount / Profile.Pilot.AutoRocketShotCount).ToString("0.00") + "%";

        DrawStatisticParameter(ref index, parameterName, parameterValue, 2);
    }

    private static void OnSignInClick(object[] objects)
    {
        InitializeSignInPage();
    }

    /// <summary>
    /// Asks for confirmation first. PlayerProfileHelper.SignOutProfile runs only if the user
    /// continues, and the same localized text is used as both title and message.
    /// </summary>
    private static void OnSignOutClick(object[] objects)
    {
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToLogOut),
                         string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToLogOut)),
                         cancelButton: true,
                         continueCallBack: PlayerProfileHelper.SignOutProfile);
    }

    /// <summary>
    /// Guests always open in register mode, while signed-in users keep the last mode. Offline and
    /// not freezing, the page closes at once through Back, which switches to log-in mode and
    /// returns to the card, and a 7-second notice is shown. While freezing, the form stays open
    /// even offline.
    /// </summary>
    private static void InitializeSignInPage()
    {
        if (ProfileDataLocal.ProfileData.IsGuest)
        {
            isRegisterMode = true;
        }

        dialogBeforeTransfer = dialog;
        dialog = Dialog.SignIn;

        if (!NetworkManager.IsInternetAvailable && (!PlayerProfileHelper.IsGameFreezing))
        {
            Back();
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet), true, 7f);
        }
    }

    /// <summary>
    /// With no pilots the pilot card is not drawn, so the border and navigation line are added
    /// here. The background texture is centred on the reference point (480, 320), which is also
    /// passed as the anchor that is not scaled.
    /// </summary>
    private static void DrawSignInBox()
    {
        if (Profile.NoPilots)
        {
            GuiMenuCommon.Draw.DrawBorderLine(true);
            GuiMenuCommon.Draw.DrawNavigationLine();
        }

        const int left = 480;
        const int top = 320;

        var backgroundTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLoginForm"];
        var backgroundRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                   left - backgroundTexture.width / 2,
                                                   top - backgroundTexture.height / 2,
                                                   backgroundTexture.width,
                                                   backgroundTexture.height,
                                                   left, top);

        GUI.DrawTexture(backgroundRect, backgroundTexture);

        DrawSignInCaption();
        DrawFacebookSignInButton();
        DrawChaosSignInPart();
        DrawBottomButtons();
    }

    /// <summary>
    /// The tabs switch to the other mode. In register mode, non-guests get As guest and Log in, and
    /// guests get a single central Log in. In log-in mode, the second tab reads Save profile when
    /// UserId &gt; 0 and the game is not freezing, and Register otherwise. Guests never see the As
    /// guest tab.
    /// </summary>
    private static void DrawBottomButtons()
    {
        if (isRegisterMode)
        {
            if (!ProfileDataLocal.ProfileData.IsGuest)
            {
                DrawLongPartTabButton(true, LocalizationManager.ToLocalizedString(LocalizationKey.AsGuest), OnCreateGuestClick);
                DrawLongPartTabButton(false, LocalizationManager.ToLocalizedString(LocalizationKey.LogIn), OnLoginTabClick);
            }
            else
            {
                DrawLongCentralTabButton(LocalizationManager.ToLocalizedString(LocalizationKey.LogIn), OnLoginTabClick);
            }
        }
        else
        {
            if (!ProfileDataLocal.ProfileData.IsGuest)
            {
                DrawLongPartTabButton(true, LocalizationManager.ToLocalizedString(LocalizationKey.AsGuest), OnCreateGuestClick);
                DrawLongPartTabButton(false, Profile.UserId > 0 && !PlayerProfileHelper.IsGameFreezing ? 
                    LocalizationManager.ToLocalizedString(LocalizationKey.SaveProfile) : 
                    LocalizationManager.ToLocalizedString(LocalizationKey.Register), OnRegisterTabClick);
            }
            else
            {
                DrawLongCentralTabButton(Profile.UserId > 0 && !PlayerProfileHelper.IsGameFreezing ? 
                    LocalizationManager.ToLocalizedString(LocalizationKey.SaveProfile) : 
                    LocalizationManager.ToLocalizedString(LocalizationKey.Register), OnRegisterTabClick);
            }
        }
    }

    /// <summary>
    /// Uses the log-in button texture and sits just right of it: x 188 plus the texture width, on
    /// the same y of 386.
    /// </summary>
    private static void DrawForgotPasswordButton()
    {
        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogInButton"];
        Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 188 + texture.width, 386, texture.width, texture.height, 480, 320);

        var labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        labelStyle.alignment = TextAnchor.MiddleCenter;

        GUI.DrawTexture(labelRect, texture);
        LabelHelper.GuiLabel(labelRect, LocalizationManager.ToLocalizedString(LocalizationKey.ForgotPassword), labelStyle);

        ButtonHelper.Button(labelRect, OnForgotPasswordClick);
    }

    private static void OnForgotPasswordClick()
    {
    }

    /// <summary>
    /// Clears login, password and fbUserId only when guest registration reports success.
    /// </summary>
    private static void OnCreateGuestClick(object[] obj)
    {
        if (PlayerProfileHelper.RegisterGuest())
        {
            CleareRegisterForm();
        }
    }

    /// <summary>
    /// The caption follows isRegisterMode. In register mode it reads Save profile when UserId &gt;
    /// 0 and the game is not freezing, otherwise Register. In log-in mode it reads Log in.
    /// </summary>
    private static void DrawSignInCaption()
    {
        const int left = 480;
        const int top = 320;

        Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 212, 600, 35, left, top);
        FontHelper.SetFontSize(FontSize.Pt30);
        var labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        labelStyle.alignment = TextAnchor.MiddleCenter;

        LabelHelper.GuiLabel(labelRect, isRegisterMode ? 
            Profile.UserId > 0 && !PlayerProfileHelper.IsGameFreezing ? LocalizationManager.ToLocalizedString(LocalizationKey.SaveProfile).ToUpper() :
            LocalizationManager.ToLocalizedString(LocalizationKey.Register).ToUpper() :
            LocalizationManager.ToLocalizedString(LocalizationKey.LogIn).ToUpper(), labelStyle);
    }

    /// <summary>
    /// Parameterless overload matching the delegate type that DrawLongCentralTabButton accepts. The
    /// overload taking an array is the one used by DrawLongPartTabButton.
    /// </summary>
    private static void OnRegisterTabClick()
    {
        OnRegisterTabClick(new object[0]);
    }

    private static void OnRegisterTabClick(object[] obj)
    {
        isRegisterMode = true;
    }

    /// <summary>
    /// Parameterless overload for the central tab button, forwarding to the overload that takes an
    /// array.
    /// </summary>
    private static void OnLoginTabClick()
    {
        OnLoginTabClick(new object[0]);
    }
    private static void OnLoginTabClick(object[] obj)
    {
        isRegisterMode = false;
    }

    /// <summary>
    /// The texture is centred at x 632, and the label rect is the same size shifted 15 pixels
    /// right. In register mode the click registers through FacebookBinding, otherwise it logs in.
    /// The font size is set back to Pt30 at the end for the controls drawn after this one.
    /// </summary>
    private static void DrawFacebookSignInButton()
    {
        const int left = 480;
        const int top = 320;

        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuFaceBookLogin"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                         632 - texture.width / 2, 268, texture.width + 6, texture.height,
                                         left, top);

        GUI.DrawTexture(rect, texture);

        var labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        labelStyle.alignment = TextAnchor.MiddleCenter;
        labelStyle.fontStyle = FontStyle.Bold;
        FontHelper.SetFontSize(FontSize.Pt24);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                     647 - texture.width / 2, 268, texture.width + 6, texture.height,
                                     left, top);

        if (isRegisterMode)
        {
            LabelHelper.GuiLabel(rect, Profile.UserId > 0 && !PlayerProfileHelper.IsGameFreezing ? LocalizationManager.ToLocalizedString(LocalizationKey.SaveWithFacebook) : 
                LocalizationManager.ToLocalizedString(LocalizationKey.RegisterWithFacebook), 
                labelStyle);
            ButtonHelper.Button(rect, OnFacebookRegisterClick);
        }
        else
        {
            LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.LoginWithFacebook), labelStyle);
            ButtonHelper.Button(rect, OnFacebookSignInClick);
        }

        FontHelper.SetFontSize(FontSize.Pt30);
    }

    /// <summary>
    /// Draws the email and password fields and then the main log-in or register button under them.
    /// </summary>
    private static void DrawChaosSignInPart()
    {
        DrawSignByEmail();
        DrawLoginButton();
    }

    private static void DrawSignByEmail()
    {
        DrawLoginInputs();
        DrawTextIntoLoginBox();
    }

    /// <summary>
    /// Draws the two text-box backgrounds 60 pixels apart. On mobile each one is also a button that
    /// opens the native keyboard for its field. The keyboard helper edits login (up to 49
    /// characters) and password (up to 20) by ref, the same limits as the desktop fields, and shows
    /// a notice when it returns true with an invalid value.
    /// </summary>
    private static void DrawLoginInputs()
    {
        const int left = 480;
        const int top = 320;

        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTransferTextbox"];

        Rect wrapperRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 267, 293, 46, left, top);

        GUI.DrawTexture(wrapperRect, texture);

        Rect passwordWrapperRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 327, 293, 46, left, top);
        GUI.DrawTexture(passwordWrapperRect, texture);

        if (Version.IsMobileOs)
        {
            //show keyboard on phone
            ButtonHelper.Button(wrapperRect, OnClickLogin, new object[] { "login" });
            if (IphoneKeyboardHelper.DrawIphoneKeyboard(ref login, LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin), 49, false, "login"))
            {
                if (!StringHelper.IsValidMail(login))

                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterCorrectEmail));
                }
            }

            ButtonHelper.Button(passwordWrapperRect, OnClickPassword, new object[] { "password" });
            if (IphoneKeyboardHelper.DrawIphoneKeyboard(ref password, LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword), 20, false, "password"))
            {
                if (!StringHelper.IsValidPassword(password))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterCorrectPassword));
                }
            }
        }
    }

    /// <summary>
    /// On mobile, except Metro, both fields are plain labels showing a grey prompt or the value,
    /// and the method returns early. The password is masked after trimming spaces, so " ab " shows
    /// as "**". Elsewhere, real GUI text fields named "login" and "password" are drawn over a grey
    /// prompt, and their input is cleaned through StringHelper on every frame.
    /// </summary>
    private static void DrawTextIntoLoginBox()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle textFieldStyle = StyleHelper.LabelStyle;
        textFieldStyle.normal.textColor = ColorHelper.AlmostWhiteColor;

        textFieldStyle.alignment = TextAnchor.MiddleLeft;

        const int left = 480;
        const int top = 320;
        //Email
        Rect textFieldRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                   187, 266, 293, 46, left, top);

        Rect passwordTextFieldRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                           187, 326, 293, 46, left, top);

        if (Version.IsMobileOs && !Version.IsMetro)
        {
            if (string.IsNullOrEmpty(login))
            {
                textFieldStyle.normal.textColor = ColorHelper.GreyColor;
                LabelHelper.GuiLabel(textFieldRect, LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin), textFieldStyle);
            }
            else
            {
                LabelHelper.GuiLabel(textFieldRect, login, textFieldStyle);
            }

            if (string.IsNullOrEmpty(password))
            {
                textFieldStyle.normal.textColor = ColorHelper.GreyColor;
                LabelHelper.GuiLabel(passwordTextFieldRect, LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword), textFieldStyle);
            }
            else
            {
                var chars = password.TrimEnd(' ').TrimStart(' ').ToCharArray();

                for (var index = 0; index < chars.Length; index++)
                {
                    chars[index] = '*';
                }

                var stars = new string(chars);

                LabelHelper.GuiLabel(passwordTextFieldRect, stars, textFieldStyle);
            }

            return;
        }

        if (string.IsNullOrEmpty(login))
        {
            textFieldStyle.normal.textColor = ColorHelper.GreyColor;
            LabelHelper.GuiLabel(textFieldRect, LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin), textFieldStyle);
        }
        GUI.SetNextControlName("login");
        login = StringHelper.ProcessEmailString(GUI.TextField(textFieldRect, login, 49, textFieldStyle), true);


        if (string.IsNullOrEmpty(password))
        {
            textFieldStyle.normal.textColor = ColorHelper.GreyColor;
            LabelHelper.GuiLabel(passwordTextFieldRect, LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword), textFieldStyle);
        }
        GUI.SetNextControlName("password");
        password = StringHelper.ProcessString(GUI.PasswordField(passwordTextFieldRect, password, '*', 20, textFieldStyle), true);


        // Escape clears both fields. Enter only checks the input and shows a notice, and does not
        // submit the form.
        if (Event.current.keyCode == KeyCode.Escape)
        {
            login = password = string.Empty;
        }

        if (Event.current.keyCode == KeyCode.KeypadEnter || Event.current.keyCode == KeyCode.Return)
        {
            if (!StringHelper.IsValidMail(login))
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterCorrectEmail));
            }
            else if (string.IsNullOrEmpty(password))
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.PasswordIsEmpty));
            }
        }
    }

    /// <summary>
    /// In register mode the button is one and a half textures wide, and its label depends only on
    /// UserId &gt; 0, Save or Register. In log-in mode it has the normal width and calls
    /// OnLoginClick.
    /// </summary>
    private static void DrawLoginButton()
    {
        const int left = 480;
        const int top = 320;

        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogInButton"];

        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 386, texture.width, texture.height, left, top);

        var labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        labelStyle.alignment = TextAnchor.MiddleCenter;

        if (isRegisterMode)
        {
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 386, texture.width + texture.width / 2, texture.height, left, top);
            GUI.DrawTexture(rect, texture);
            LabelHelper.GuiLabel(rect, Profile.UserId > 0 ? LocalizationManager.ToLocalizedString(LocalizationKey.Save) : LocalizationManager.ToLocalizedString(LocalizationKey.Register), labelStyle);
            ButtonHelper.Button(rect, OnRegisterProfileClick);
        }
        else
        {
            GUI.DrawTexture(rect, texture);
            LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.LogIn), labelStyle);
            ButtonHelper.Button(rect, OnLoginClick);
        }
    }

    /// <summary>
    /// Needs internet, plus either both login and password or a FacebookBinding id. When fields are
    /// missing, an empty login is reported before an empty password. On success the password and
    /// fbUserId are cleared but login is kept for the next sign-in.
    /// </summary>
    private static void OnRegisterProfileClick()
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if ((!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password)) || !string.IsNullOrEmpty(fbUserId))
            {
                if (PlayerProfileHelper.RegisterProfile(login, password, fbUserId))
                {
                    password = string.Empty;
                    fbUserId = string.Empty;
                }
            }
            else if (string.IsNullOrEmpty(login))
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin));
            }
            else if (string.IsNullOrEmpty(password))
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword));
            }
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
        }
    }

    /// <summary>
    /// Public so that other code can wipe the credentials. OnCreateGuestClick and the
    /// FacebookBinding login path call it after success.
    /// </summary>
    public static void CleareRegisterForm()
    {
        login = string.Empty;
        password = string.Empty;
        fbUserId = string.Empty;
    }

    /// <summary>
    /// When both a login with password and fbUserId are present, the credentials win, and fbUserId
    /// is used only if a field is empty. A successful credential login keeps the login text, while
    /// a successful FacebookBinding login clears every field.
    /// </summary>
    private static void OnLoginClick()
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if ((!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password)) ||
                !string.IsNullOrEmpty(fbUserId))
            {
                if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password))
                {
                    var authModel = new AuthProfileModel(Options.DeviceUniqueId, login, password);
                    if (PlayerProfileHelper.LoadAuthProfile(authModel))
                    {
                        password = string.Empty;
                        fbUserId = string.Empty;
                    }
                }
                else if (!string.IsNullOrEmpty(fbUserId))
                {
                    var authModel = new AuthProfileModel(Options.DeviceUniqueId, null, null, fbUserId);
                    if (PlayerProfileHelper.LoadAuthProfile(authModel))
                    {
                        CleareRegisterForm();
                    }
                }
            }
            else if (string.IsNullOrEmpty(login))
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin));
            }
            else if (string.IsNullOrEmpty(password))
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword));
            }
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
        }
    }

    /// <summary>
    /// Opens the native keyboard for the field tagged "login". The parameter is not used.
    /// </summary>
    private static void OnClickLogin(object obj)
    {
        IphoneKeyboardHelper.ShowKeyboard("login");
    }

    private static void OnClickPassword(object obj)
    {
        IphoneKeyboardHelper.ShowKeyboard("password");
    }

    /// <summary>
    /// Needs internet. If FacebookBinding is not logged in yet, it logs in first with the
    /// registration callback. Otherwise it calls that callback directly, so both paths end in the
    /// same registration.
    /// </summary>
    private static void OnFacebookRegisterClick()
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if (!FacebookBinding.IsLoggedIn)
            {
                FacebookBinding.Login(PlayerProfileHelper.RegisterFacebookAccountCallBack);
            }
            else
            {
                PlayerProfileHelper.RegisterFacebookAccountCallBack();
            }
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
        }
    }

    /// <summary>
    /// Like the register variant, except the end step is LoginByFacebookAccount, called either
    /// after FacebookBinding.Login or directly when already logged in.
    /// </summary>
    private static void OnFacebookSignInClick()
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if (!FacebookBinding.IsLoggedIn)
            {
                FacebookBinding.Login(LoginByFacebookAccount);
            }
            else
            {
                LoginByFacebookAccount();
            }
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
        }
    }

    /// <summary>
    /// Public so it can serve as the FacebookBinding callback. It does nothing while the user id is
    /// empty. Otherwise it copies the id and reuses OnLoginClick, which uses it only if login or
    /// password is empty.
    /// </summary>
    public static void LoginByFacebookAccount()
    {
        if (!string.IsNullOrEmpty(FacebookBinding.UserId))
        {
            fbUserId = FacebookBinding.UserId;
            OnLoginClick();
        }
    }

    /// <summary>
    /// Keeps only the pilot at index 0, saves at once, and records that a new game was started
    /// after a transfer that is no longer paid. It is called only after CreateNewPilot has
    /// succeeded.
    /// </summary>
    private static void StartNewGame()
    {
        Profile.Pilots.RemoveRange(1, Profile.Pilots.Count - 1);
        Profile.SynchronizeWithPlayerPrefsImmediately();
        ProfileDataLocal.ProfileData.IsTransferPaid = false;
        ProfileDataLocal.ProfileData.IsNewGameStartedAfterTransfer = true;
    }

    /// <summary>
    /// Reference time for SecondsToRestoreProfile. OnRestoreTransferFailed measures elapsed time
    /// from it.
    /// </summary>
    private static float codeEnteredTime;

    /// <summary>
    /// Makes sure the failure notice appears no sooner than 10 seconds after codeEnteredTime. For
    /// example, a failure 4 seconds in leaves 6, so the notice is delayed 6 seconds. At 9.8 seconds
    /// only 0.2 is left, which is not above 0.3, so it is shown at once.
    /// </summary>
    public static void OnRestoreTransferFailed(bool failedOrNoProfiles)
    {
        float timeLeftBeforeStart = SecondsToRestoreProfile - (Time.time - codeEnteredTime);
        if (timeLeftBeforeStart > 0.3f)
        {
            DelayHelper.Add(timeLeftBeforeStart, OnRestoreTransferFailedOnTimer, new[] { (object)failedOrNoProfiles });
        }
        else
        {
            OnRestoreTransferFailedOnTimer(new[] { (object)failedOrNoProfiles });
        }
    }

    /// <summary>
    /// The flag is passed boxed in an array to suit DelayHelper. False means there were no profiles
    /// to restore, and true gives the generic failure message. The loading overlay is cleared in
    /// both cases.
    /// </summary>
    private static void OnRestoreTransferFailedOnTimer(object[] failedOrNoProfiles)
    {
        var noProfilesToRestore = !(bool)failedOrNoProfiles[0];
        AlertHelper.AddNotification(noProfilesToRestore ? LocalizationManager.ToLocalizedString(LocalizationKey.NoProfilesToRestore) :
                LocalizationManager.ToLocalizedString(LocalizationKey.RestorringFailed));
        isTryingToRestoreTransferProfile = false;
    }

    /// <summary>
    /// IsUnlocking is true only while PlayerProfileHelper.UnlockAllGameContent runs. After that the
    /// unlock is no longer marked as being bought.
    /// </summary>
    public static void OnUnlockContentPaid(object[] empty)
    {
        GuiMenuMain.IsUnlocking = true;
        PlayerProfileHelper.UnlockAllGameContent();
        GuiMenuMain.IsUnlocking = false;
        GuiMenuMain.IsBuyingUnlock = false;
    }

    public static void OnUnlockContentFailed(object[] empty)
    {
        GuiMenuMain.IsBuyingUnlock = false;
    }

    /// <summary>
    /// Only the rename product is handled here. It grants one rename, opens the rename dialog and
    /// logs a billing event labelled with the rank number, for example rank value 3 gives "lvl3".
    /// The purchase-pending flag is cleared for any product.
    /// </summary>
    public static void PurchaseSuccessful(string productidentifier, string receipt, int quantity)
    {
        GuiMenuPurchase.IsPurchaseButtonPressed = false;

        if (productidentifier == StoreKitManager.NewPilotNameProduct.ProductIdentifier)
        {
            Profile.Pilot.CanChangeName = true;
            InitializeDialogForChanginNamePilot();
            var rank = "lvl" + ((int)Profile.Pilot.Rank);
            var label = rank;
            Analytics.LogEvent("Billing", "billing_finish_newPilotName", label, 1);
        }
    }

    /// <summary>
    /// The left button starts at x 10 and the right one at 260, both at y 595, moved 60 right in
    /// the create and rename dialogs. The click area is 20 pixels narrower than the texture, and
    /// the label rect is 110 pixels further left and wider so the text stays centred. A disabled
    /// button has no click area and a dark grey label.
    /// </summary>
    private static void DrawLongSignInButton(bool isLeft, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, bool isEnabled)
    {
        var x = MaxNameLength + (isLeft ? 0 : 250);
        var y = 595;
        if (dialog == Dialog.CreatePilot || dialog == Dialog.NameChanging)
        {
            x += 60;
        }

        var texture = isLeft ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonLeft"] :
            GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonRight"];
        var buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, y, texture.width - 20, texture.height, LeftNotScaleFrom, 500);
        GUI.DrawTexture(buttonRect, texture);
        if (isEnabled)
        {
            ButtonHelper.Button(buttonRect, onClick, parameters);
        }

        var labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
        labelStyle.alignment = TextAnchor.UpperCenter;
        var left = LeftNotScaleFrom;
        const int top = 500;
        buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x - 110, y + 4, texture.width + 200 + (isLeft ? -20 : 20), 100, left, top);
        LabelHelper.GuiLabel(buttonRect, label, labelStyle);
    }

    /// <summary>
    /// Tab version of the long button, one row higher at y 535, with the right tab at x 265. Its
    /// label rect starts 100 pixels left of the button.
    /// </summary>
    private static void DrawLongPartTabButton(bool isLeft, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters = null, bool isEnabled = true)
    {
        int x = isLeft ? 0 : 265;
        var y = 535;
        if (dialog == Dialog.CreatePilot || dialog == Dialog.NameChanging)
        {
            x += 60;
        }

        var texture = isLeft ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonLeft"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonRight"];
        var buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, y, texture.width, texture.height, LeftNotScaleFrom, 500);
        GUI.DrawTexture(buttonRect, texture);
        if (isEnabled)
        {
            ButtonHelper.Button(buttonRect, onClick, parameters);
        }

        var labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
        labelStyle.alignment = TextAnchor.UpperCenter;
        var left = LeftNotScaleFrom;
        const int top = 500;
        buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x - 100, y + 4, texture.width + 200 + (isLeft ? -20 : 20), 100, left, top);
        LabelHelper.GuiLabel(buttonRect, label, labelStyle);
    }

    /// <summary>
    /// Single-button form of the tab row for guests. The texture comes from CommonGameObject
    /// instead of the menu texture set, and it takes a delegate without parameters.
    /// </summary>
    private static void DrawLongCentralTabButton(string label, Delegates.DelegateWithoutParameters onClick, bool isEnabled = true)
    {
        int x = 0;
        var y = 535;
        if (dialog == Dialog.CreatePilot || dialog == Dialog.NameChanging)
        {
            x += 60;
        }

        var texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButton"];
        var buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x, y, texture.width, texture.height, LeftNotScaleFrom, 500);
        GUI.DrawTexture(buttonRect, texture);
        if (isEnabled)
        {
            ButtonHelper.Button(buttonRect, onClick);
        }

        var labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
        labelStyle.alignment = TextAnchor.UpperCenter;
        var left = LeftNotScaleFrom;
        const int top = 500;
        buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, x - 100, y + 4, texture.width + 180, 100, left, top);
        LabelHelper.GuiLabel(buttonRect, label, labelStyle);
    }

    private static void DrawTitle()
    {
        var title = LocalizationManager.ToLocalizedString(LocalizationKey.Profile);
        var subtitle = LocalizationManager.ToLocalizedString(LocalizationKey.CreateOrDeleteProfile);
        GuiMenuCommon.Draw.DrawTitle(title, subtitle);
    }

    /// <summary>
    /// Draws a bottom central button wired to ViewAllRewards.
    /// </summary>
    private static void DrawViewAllRewardsBigButton()
    {
        GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.ViewAllRewards).ToUpper(), ViewAllRewards);
    }

    /// <summary>
    /// Guarded so that repeated calls, such as CheckNoPilots on every frame, keep the same InputBox
    /// and its text. With no pilots, no cancel callback is given, so creation cannot be dismissed.
    /// Otherwise a cancel returns to the card.
    /// </summary>
    private static void InitializeDialogForCreatingPilot()
    {
        if (dialog != Dialog.CreatePilot)
        {
            dialog = Dialog.CreatePilot;

            var doNotUseRandomPickPilots = false;

            DontShowKeyboard = false;

            if (Profile.NoPilots)
            {
                inputBox = new InputBox(string.Empty,
                                    LocalizationManager.ToLocalizedString(LocalizationKey.CreateNewPilot).ToUpper(),
                                    LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName),
                                    MaxNameLength,
                                    LocalizationManager.ToLocalizedString(LocalizationKey.Ok),
                                    CreateNewPilot,
                                    null,
                                    null,
                                    null,
                                    doNotUseRandomPickPilots);
            }
            else
            {
                inputBox = new InputBox(string.Empty,
                                    LocalizationManager.ToLocalizedString(LocalizationKey.CreateNewPilot).ToUpper(),
                                    LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName),
                                    MaxNameLength,
                                    LocalizationManager.ToLocalizedString(LocalizationKey.Ok),
                                    CreateNewPilot,
                                    null,
                                    CancelCreateNewPilot,
                                    null,
                                    doNotUseRandomPickPilots);
            }
        }
    }

    /// <summary>
    /// Opens the rename InputBox once, guarded like the create dialog, and its cancel returns to
    /// the statistics view. PurchaseSuccessful also reaches it after the rename product is bought.
    /// </summary>
    private static void InitializeDialogForChanginNamePilot()
    {
        if (dialog != Dialog.NameChanging)
        {
            dialog = Dialog.NameChanging;

            var doNotUseRandomPickPilots = false;

            DontShowKeyboard = false;

            inputBox = new InputBox(string.Empty,
                                LocalizationManager.ToLocalizedString(LocalizationKey.ChangingName).ToUpper(),
                                LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName),
                                MaxNameLength,
                                LocalizationManager.ToLocalizedString(LocalizationKey.Ok),
                                ChangePilotName,
                                null,
                                CancelCreateNewPilot,
                                null,
                                doNotUseRandomPickPilots);
        }
    }

    /// <summary>
    /// Always shows the statistics tab and clears both arrow flags. The parameter is not read.
    /// </summary>
    private static void InitializeDialogForViewingPilot(bool checkTransfer = true)
    {
        dialog = Dialog.ViewPilotStatistic;
        selectPrevPilotClicked = false;
        selectNextPilotClicked = false;
    }

    /// <summary>
    /// The preview helicopter is set up only outside the create and rename dialogs.
    /// </summary>
    private static void InitializeHelicopter()
    {
        if (dialog != Dialog.CreatePilot &&
            dialog != Dialog.NameChanging)
        {
            GuiMenuCommon.Helicopter.InitializeHelicopter();
        }
    }

    /// <summary>
    /// Leaves DeletePilot first, so the check below can open creation. With five or more pilots
    /// only a notice is shown.
    /// </summary>
    private static void OnCreateClick(object[] objects)
    {
        if (dialog == Dialog.DeletePilot)
        {
            dialog = Dialog.ViewPilotStatistic;
        }

        if (dialog != Dialog.CreatePilot)
        {
            if (Profile.PilotsCount >= 5)
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.CannotCreateMoreThanFivePilots));
            }
            else
            {
                InitializeDialogForCreatingPilot();
            }
        }
    }

    /// <summary>
    /// A free rename opens the dialog right away. Otherwise the purchase starts, and if it does,
    /// the pending flag stays set until PurchaseSuccessful clears it.
    /// </summary>
    private static void OnChangeNameClick(object[] objects)
    {
        if (Profile.Pilot.CanChangeName)
        {
            InitializeDialogForChanginNamePilot();
        }
        else if (StoreKitManager.NewPilotNameProduct.Purchase())
        {
            GuiMenuPurchase.IsPurchaseButtonPressed = true;
        }
    }

    /// <summary>
    /// Shows a confirmation with the pilot's name. The pilot is removed only in the
    /// DeleteCurrentPilot callback.
    /// </summary>
    private static void OnDeleteClick(object[] objects)
    {
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                         string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToDelete), Profile.Pilot.Name),
                         cancelButton: true,
                         continueCallBack: DeleteCurrentPilot);
    }

    /// <summary>
    /// Marks a manual restore so that TryToRestoreIfNoPilots does not start another one.
    /// </summary>
    private static void OnRestoreClick(object[] objects)
    {
        storeRestorePressed = true;
        PlayerProfileHelper.RestoreProfile();
    }

    private static void OnRewardCilck(object[] objects)
    {
        dialog = Dialog.ViewRewards;
    }

    private static void OnStatisticCilck(object[] objects)
    {
        dialog = Dialog.ViewPilotStatistic;
    }

    /// <summary>
    /// Stores only when at least one pilot exists, and marks the action like a manual restore.
    /// </summary>
    private static void OnStoreClick(object[] objects)
    {
        if (!Profile.NoPilots)
        {
            storeRestorePressed = true;
            PlayerProfileHelper.StoreProfileConfirm();
        }
    }

    /// <summary>
    /// Both arrow flags are true only during the switch. At the last index nothing changes.
    /// PilotHelper.OnPilotChange runs after Profile.Pilot is updated.
    /// </summary>
    private static void SelectNextPilot(object[] objects)
    {
        selectPrevPilotClicked = true;
        selectNextPilotClicked = true;

        if (Profile.IndexOfPilot < (Profile.PilotsCount - 1))
        {
            Profile.Pilot = Profile.Pilots[Profile.IndexOfPilot + 1];
            PilotHelper.OnPilotChange();
        }

        selectPrevPilotClicked = false;
        selectNextPilotClicked = false;
    }

    /// <summary>
    /// Mirror of SelectNextPilot: at index 0 nothing changes, otherwise the pilot one index lower
    /// becomes current.
    /// </summary>
    private static void SelectPreviousPilot(object[] objects)
    {
        selectPrevPilotClicked = true;
        selectNextPilotClicked = true;

        if (Profile.IndexOfPilot > 0)
        {
            Profile.Pilot = Profile.Pilots[Profile.IndexOfPilot - 1];
            PilotHelper.OnPilotChange();
        }

        selectPrevPilotClicked = false;
        selectNextPilotClicked = false;
    }

    /// <summary>
    /// Runs only with no pilots, internet available, no earlier check and no manual store or
    /// restore pending. Both flags are set before the call, so the automatic restore, called with
    /// false, starts at most once.
    /// </summary>
    private static void TryToRestoreIfNoPilots()
    {
        if (Profile.NoPilots && !isProfileServerAvailabilityChecked && NetworkManager.IsInternetAvailable && !storeRestorePressed)
        {
            isProfileServerAvailabilityChecked = true;
            storeRestorePressed = true;
            PlayerProfileHelper.RestoreProfile(false);
        }
    }

    private static void ViewAllRewards(object[] objects)
    {
    }
}
