/*
 * Fills one tournament details panel: name, description, player count, region flag, start time or
 * countdown, a coloured requirements list and, for completed tournaments, the top three finishers
 * with avatars. LoadTournament binds a tournament and its parent screen, and subscribes to the two
 * buttons and to the updater's SelectedTournamentLoaded event. SelectTournament makes the bound
 * tournament the updater's selection, asks the updater to load its info and draws the details.
 * When the updater reports a loaded tournament with the same Id, the panel switches to that object
 * and redraws. The static Check methods compare Profile.Pilot with requirement limits, and Update
 * refreshes the time text every 20 seconds.
 */
using System;
using System.Text;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Localization;
using TournamentUtils.Models;
using UnityEngine;

public class GuiTournamentViewInfo : MonoBehaviour
{
    /// <summary>
    /// Cached transform, set in Awake and again in LoadTournament; OnSelectedTournamentLoaded
    /// treats a null value as "not bound yet" and skips redrawing.
    /// </summary>
    private Transform baseTransform;

    /// <summary>
    /// Tournament being shown; null until LoadTournament runs, and Update and SelectTournament
    /// check it before drawing. OnSelectedTournamentLoaded replaces it with the updater's object
    /// when the Ids match.
    /// </summary>
    private Tournament currentTournament;

    private GameObject gameObjectCache;

    private bool isActiveTournament;

    /// <summary>
    /// Child panels found by name in Awake. ShowDefaultInfo, ShowHistoryInfo and LoadTestDrive
    /// switch the three info panels so that one of them is visible.
    /// </summary>
    private GameObject objectDefaultInfo;

    private GameObject objectHistoryInfo;

    private GameObject objectRegistered;

    private GameObject objectTestDriveInfo;

    /// <summary>
    /// Winner, runner-up and third place, set by LoadFooter and read by the avatar click handlers.
    /// LoadFooter clears them to null first, so clicks do nothing for tournaments that are not
    /// completed.
    /// </summary>
    private TournamentPlayer player1;

    private TournamentPlayer player2;

    private TournamentPlayer player3;

    /// <summary>
    /// Parent screen that the Players and Tree button handlers ask to switch views.
    /// </summary>
    private GuiTournamentMain tournamentMain;

    /// <summary>
    /// Seconds until the next time refresh. It starts at 0 and keeps falling while nothing is
    /// bound, so the first Update after binding refreshes at once.
    /// </summary>
    private float timeTimer;

    /// <summary>
    /// Looks up the component's gameObject only on first access and returns the stored reference
    /// after that.
    /// </summary>
    public GameObject GameObject
    {
        get
        {
            if (this.gameObjectCache == null)
            {
                this.gameObjectCache = this.gameObject;
            }
            return this.gameObjectCache;
        }
    }

    /// <summary>
    /// Returns false when requirements or the pilot profile is missing. Otherwise each requirement
    /// that has a value must pass, and an absent one counts as met. The &amp;&amp; chain
    /// short-circuits, so later checks are skipped after the first failure. For example,
    /// MinExperience 100 with pilot Experience 80 gives false whatever the other limits are. Pass
    /// checkPrice false to ignore the gold cost.
    /// </summary>
    public static bool CheckAllRequirements(TournamentRequirements requirements, bool checkPrice = true)
    {
        if (requirements == null || Profile.Pilot == null)
        {
            return false;
        }
        var result = true;

        // The test-drive flag is passed through, so a test-drive requirement accepts any model as
        // long as the pilot has a helicopter.
        result = result && (!requirements.HelicopterModelType.HasValue ||
                            CheckHelicopterModel((HelicopterModelType) requirements.HelicopterModelType.Value,
                                requirements.IsHelicopterTestDrive.GetValueOrDefault()));
        result = result &&
                 (!requirements.MinExperience.HasValue || CheckMinExperience(requirements.MinExperience.Value));
        result = result &&
                 (!requirements.MaxExperience.HasValue || CheckMaxExperience(requirements.MaxExperience.Value));
        result = result &&
                 (!requirements.MinFlightTime.HasValue || CheckMinFlightTime(requirements.MinFlightTime.Value));
        result = result &&
                 (!requirements.MaxFlightTime.HasValue || CheckMaxFlightTime(requirements.MaxFlightTime.Value));
        if (checkPrice)
        {
            // The decimal price is truncated to int before the comparison, so 12.9 is checked as
            // 12 gold.
            result = result && (!requirements.Price.HasValue || CheckPrice((int) requirements.Price.Value));
        }
        return result;
    }

    /// <summary>
    /// A pilot flagged NoHelicopters always fails. Otherwise the model must match exactly, unless
    /// isTestDrive is true.
    /// </summary>
    public static bool CheckHelicopterModel(HelicopterModelType helicopterModelType, bool isTestDrive = false)
    {
        return !Profile.Pilot.NoHelicopters && (Profile.Pilot.HelicopterModelType == helicopterModelType || isTestDrive);
    }

    /// <summary>
    /// Limits are inclusive: a pilot exactly at the limit passes both the min and the max check.
    /// </summary>
    public static bool CheckMaxExperience(int experience)
    {
        return Profile.Pilot.Experience <= experience;
    }

    /// <summary>
    /// Flight-time limits are compared against FlightSeconds, so they are in seconds.
    /// </summary>
    public static bool CheckMaxFlightTime(int flightTime)
    {
        return Profile.Pilot.FlightSeconds <= flightTime;
    }

    public static bool CheckMinExperience(int experience)
    {
        return Profile.Pilot.Experience >= experience;
    }

    public static bool CheckMinFlightTime(int flightTime)
    {
        return Profile.Pilot.FlightSeconds >= flightTime;
    }

    /// <summary>
    /// Equal gold passes; Gold 50 against price 50 returns true.
    /// </summary>
    public static bool CheckPrice(int price)
    {
        return Profile.Pilot.Gold >= price;
    }

    /// <summary>
    /// Clears the requirements text only on the first load or when the tournament Id changes, so
    /// reloading the same tournament keeps the old list until it is redrawn. baseTransform must be
    /// set before LoadPlayerListButton reads it. Time, region, footer and requirements are drawn
    /// later, by SelectTournament or the updater event.
    /// </summary>
    public void LoadTournament(Tournament tournament, GuiTournamentMain parent)
    {
        if (this.currentTournament == null || this.currentTournament.Id != tournament.Id)
        {
            this.transform.FindChild("Label Requirements List").GetComponent<UILabel>().text = string.Empty;
        }
        this.currentTournament = tournament;
        this.tournamentMain = parent;
        this.baseTransform = this.transform;
        this.LoadPlayerListButton(tournament);
        var buttonBehaviorPlayers = this.baseTransform.FindChild("Button Players").GetComponent<ButtonBehavior>();
        // Removing before adding means repeated LoadTournament calls leave one handler per button
        // instead of stacking duplicates; removing a handler that is not attached has no effect.
        buttonBehaviorPlayers.ButtonClickEvent -= this.OnButtonPlayersClick;
        buttonBehaviorPlayers.ButtonClickEvent += this.OnButtonPlayersClick;
        var buttonBehaviorTree = this.baseTransform.FindChild("Button Tree").GetComponent<ButtonBehavior>();
        buttonBehaviorTree.ButtonClickEvent -= this.OnButtonTreeClick;
        buttonBehaviorTree.ButtonClickEvent += this.OnButtonTreeClick;
        var labelName = this.baseTransform.FindChild("Label Name").GetComponent<UILabel>();
        var labelDescription = this.baseTransform.FindChild("Label Description").GetComponent<UILabel>();
        GuiTournamentLocalizer.LocalizeLabel(labelName, this.currentTournament.Name);
        GuiTournamentLocalizer.LocalizeLabel(labelDescription, this.currentTournament.Description);
        // Same remove-then-add pattern for the updater's shared instance, so a reused panel
        // receives each load notification only once.
        GuiTournamentUpdater.Instance.SelectedTournamentLoaded -= this.OnSelectedTournamentLoaded;
        GuiTournamentUpdater.Instance.SelectedTournamentLoaded += this.OnSelectedTournamentLoaded;
    }

    /// <summary>
    /// Order matters. LoadTime picks the visible panel and, for incomplete or in-progress
    /// tournaments, already runs LoadRequirements. LocalizeLabels then blanks the history gold
    /// labels. The final LoadRequirements refills the prize labels when a price exists and may
    /// switch to the test-drive panel, overriding ShowDefaultInfo.
    /// </summary>
    private void LoadTournamentDetails()
    {
        this.LoadTime();
        this.LocalizeLabels(this.baseTransform);
        this.LoadFooter();
        this.LoadRegion(this.baseTransform);
        this.LoadRequirements();
    }

    /// <summary>
    /// The requested info arrives later through OnSelectedTournamentLoaded. Until then the details
    /// are drawn from the object already held. With nothing bound, only the requirements text is
    /// cleared.
    /// </summary>
    public void SelectTournament()
    {
        if (this.currentTournament != null)
        {
            GuiTournamentUpdater.Instance.SelectedTournament = this.currentTournament;
            GuiTournamentUpdater.LoadSelectedTournamentInfo();
            this.LoadTournamentDetails();
        }
        else
        {
            this.transform.FindChild("Label Requirements List").GetComponent<UILabel>().text = string.Empty;
        }
    }

    /// <summary>
    /// Runs before Start and before any caller can use the panel, so every later method can rely on
    /// these four child objects existing.
    /// </summary>
    protected void Awake()
    {
        this.baseTransform = this.transform;
        this.objectRegistered = this.baseTransform.FindChild("Registered").gameObject;
        this.objectDefaultInfo = this.baseTransform.FindChild("Info Default").gameObject;
        this.objectHistoryInfo = this.baseTransform.FindChild("Info History").gameObject;
        this.objectTestDriveInfo = this.baseTransform.FindChild("Info Test Drive").gameObject;
    }

    protected void Start()
    {
        // LocalizeLabels reads objectHistoryInfo, which depends on Awake having run first.
        this.LocalizeLabels(this.baseTransform);
    }

    /// <summary>
    /// With the 20-second reset, a game running at 60 frames per second refreshes about once every
    /// 1200 frames.
    /// </summary>
    protected void Update()
    {
        this.timeTimer -= Time.deltaTime;
        if (this.currentTournament != null && this.timeTimer < 0f)
        {
            this.LoadTime();
            this.timeTimer = 20f;
        }
    }

    /// <summary>
    /// Resets the three players on every call so a previous tournament's finishers cannot be
    /// clicked. The names and avatars are filled only for a Completed tournament that has a Games
    /// list.
    /// </summary>
    private void LoadFooter()
    {
        this.player1 = null;
        this.player2 = null;
        this.player3 = null;
        if (this.currentTournament != null && this.currentTournament.Status == TournamentStatus.Completed &&
            this.currentTournament.Games != null)
        {
            var nameLabel1 = this.objectHistoryInfo.transform.FindChild("Label Name 1").GetComponent<UILabel>();
            var nameLabel2 = this.objectHistoryInfo.transform.FindChild("Label Name 2").GetComponent<UILabel>();
            var nameLabel3 = this.objectHistoryInfo.transform.FindChild("Label Name 3").GetComponent<UILabel>();
            var texture1 = this.objectHistoryInfo.transform.FindChild("Texture Avatar 1").GetComponent<UITexture>();
            var texture2 = this.objectHistoryInfo.transform.FindChild("Texture Avatar 2").GetComponent<UITexture>();
            var texture3 = this.objectHistoryInfo.transform.FindChild("Texture Avatar 3").GetComponent<UITexture>();
            // Remove-then-add again keeps one click handler per avatar across repeated loads.
            this.objectHistoryInfo.transform.FindChild("Texture Avatar 1").GetComponent<ButtonBehavior>().ButtonClickEvent -= this.OnFacebook1Click;
            this.objectHistoryInfo.transform.FindChild("Texture Avatar 2").GetComponent<ButtonBehavior>().ButtonClickEvent -= this.OnFacebook2Click;
            this.objectHistoryInfo.transform.FindChild("Texture Avatar 3").GetComponent<ButtonBehavior>().ButtonClickEvent -= this.OnFacebook3Click;
            this.objectHistoryInfo.transform.FindChild("Texture Avatar 1").GetComponent<ButtonBehavior>().ButtonClickEvent += this.OnFacebook1Click;
            this.objectHistoryInfo.transform.FindChild("Texture Avatar 2").GetComponent<ButtonBehavior>().ButtonClickEvent += this.OnFacebook2Click;
            this.objectHistoryInfo.transform.FindChild("Texture Avatar 3").GetComponent<ButtonBehavior>().ButtonClickEvent += this.OnFacebook3Click;

            // RoundLevel 0 is treated as the final and RoundLevel 1 as the semifinal; Find takes
            // the first game with that level.
            var finalGame = this.currentTournament.Games.Find(g => g.RoundLevel == 0);
            var semifinalGame = this.currentTournament.Games.Find(g => g.RoundLevel == 1);

            // Sorts results by ascending Place, so index 0 holds the lowest place number.
            // Subtraction works as a comparer for small place values.
            finalGame.Results.Sort((gr1, gr2) => gr1.Place - gr2.Place);
            semifinalGame.Results.Sort((gr1, gr2) => gr1.Place - gr2.Place);

            // First and second come from the final's first two results and third from the
            // semifinal's Results[2]. Each player is matched by Id against the result's PlayerId,
            // giving null when no player matches.
            this.player1 = finalGame.Players.Find(p => p.Id == finalGame.Results[0].PlayerId);
            this.player2 = finalGame.Players.Find(p => p.Id == finalGame.Results[1].PlayerId);
            this.player3 = semifinalGame.Players.Find(p => p.Id == semifinalGame.Results[2].PlayerId);

            // When a player is null, that slot's label and avatar keep whatever they showed
            // before.
            if (this.player1 != null)
            {
                GuiTournamentLocalizer.LocalizeLabel(nameLabel1, this.player1.PilotName);
                this.LoadAvatar(this.player1.UserId, texture1);
            }
            if (this.player2 != null)
            {
                GuiTournamentLocalizer.LocalizeLabel(nameLabel2, this.player2.PilotName);
                this.LoadAvatar(this.player2.UserId, texture2);
            }
            if (this.player3 != null)
            {
                GuiTournamentLocalizer.LocalizeLabel(nameLabel3, this.player3.PilotName);
                this.LoadAvatar(this.player3.UserId, texture3);
            }
        }
    }

    /// <summary>
    /// Each avatar handler forwards the player that LoadFooter stored for its slot.
    /// </summary>
    private void OnFacebook3Click(object sender, EventArgs eventargs)
    {
        this.GoToFacebook(this.player3);
    }

    private void OnFacebook2Click(object sender, EventArgs eventargs)
    {
        this.GoToFacebook(this.player2);
    }

    private void OnFacebook1Click(object sender, EventArgs eventargs)
    {
        this.GoToFacebook(this.player1);
    }

    /// <summary>
    /// Does nothing for a null player or when the helper returns a null or empty URL.
    /// </summary>
    private void GoToFacebook(TournamentPlayer tournamentPlayer)
    {
        if (tournamentPlayer != null)
        {
            var facebookUrl = GameCenterUserFacebookPictureHelper.GetFacebookUrl(tournamentPlayer.UserId);
            if (!string.IsNullOrEmpty(facebookUrl))
            {
                NetworkManager.OpenUrl(facebookUrl);
            }
        }
    }

    /// <summary>
    /// The helper returns a picture at once, possibly null, and also takes a callback. When the
    /// callback runs, the picture is looked up again by the Facebook user id and applied.
    /// SetPlayerAvatar ignores null results, so the later picture that is found replaces the
    /// earlier one.
    /// </summary>
    private void LoadAvatar(int userId, UITexture avatarTexture)
    {
        var userPicture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(userId, facebookAvatar =>
        {
            var facebookPicture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(facebookAvatar.FacebookUserId);
            this.SetPlayerAvatar(avatarTexture, facebookPicture);
        });
        this.SetPlayerAvatar(avatarTexture, userPicture);
    }

    /// <summary>
    /// Ignores null or unnamed textures and a missing target. After MakePixelPerfect, both axes are
    /// scaled by one ratio so the larger side becomes 22. For example, scale (100, 50) gives
    /// min(0.22, 0.44) = 0.22, which results in 22 by 11.
    /// </summary>
    private void SetPlayerAvatar(UITexture avatarTexture, Texture userPicture)
    {
        if (userPicture != null && !string.IsNullOrEmpty(userPicture.name) && avatarTexture != null)
        {
            // A negative mip-map bias samples sharper mip levels for the downscaled avatar.
            userPicture.mipMapBias = -2.0f;
            avatarTexture.mainTexture = userPicture;
            avatarTexture.MakePixelPerfect();
            var scale = avatarTexture.cachedTransform.localScale;
            var ratio = Mathf.Min(22f / scale.x, 22f / scale.y);
            avatarTexture.cachedTransform.localScale = scale * ratio;
        }
    }

    /// <summary>
    /// Completed tournaments show the player count alone, or a blank when there is no Players list.
    /// Open tournaments show count/max, for example 5/16, when MaxPlayers is positive and the list
    /// exists. Otherwise they show the generic players-list text.
    /// </summary>
    private void LoadPlayerListButton(Tournament tournament)
    {
        var label = this.baseTransform.FindChild("Button Players").FindChild("Label").GetComponent<UILabel>();
        if (tournament.Status == TournamentStatus.Completed)
        {
            label.text = string.Empty;
            if (tournament.Players != null)
            {
                GuiTournamentLocalizer.LocalizeLabel(label, string.Format("{0}", tournament.Players.Count));
            }
        }
        else
        {
            if (tournament.MaxPlayers > 0 && tournament.Players != null)
            {
                GuiTournamentLocalizer.LocalizeLabel(label,
                    string.Format("{0}/{1}", tournament.Players.Count, tournament.MaxPlayers));
            }
            else
            {
                GuiTournamentLocalizer.LocalizeLabel(label, LocalizationKey.PlayersList);
            }
        }
    }

    /// <summary>
    /// The default and test-drive labels show the price followed by "x15" and the gold word; price
    /// 10 reads "10x15 Gold!". The history labels show 15, 10 and 5 times the price; price 10 gives
    /// 150, 100 and 50. A null price would format as empty through lifted arithmetic.
    /// </summary>
    private void LoadPrize(decimal? price)
    {
        var defaultLabelPrize =
            this.objectDefaultInfo.transform.FindChild("Label Prize").GetComponent<UILabel>();
        var testDriveLabelPrize =
            this.objectTestDriveInfo.transform.FindChild("Label Prize").GetComponent<UILabel>();
        GuiTournamentLocalizer.LocalizeLabel(defaultLabelPrize,
            string.Format("{0}x15 {1}!", price, LocalizationManager.ToLocalizedString(LocalizationKey.Gold)));
        GuiTournamentLocalizer.LocalizeLabel(testDriveLabelPrize,
            string.Format("{0}x15 {1}!", price, LocalizationManager.ToLocalizedString(LocalizationKey.Gold)));

        var historyLabelGold1 =
            this.objectHistoryInfo.transform.FindChild("Label Gold 1").GetComponent<UILabel>();
        var historyLabelGold2 =
            this.objectHistoryInfo.transform.FindChild("Label Gold 2").GetComponent<UILabel>();
        var historyLabelGold3 =
            this.objectHistoryInfo.transform.FindChild("Label Gold 3").GetComponent<UILabel>();
        GuiTournamentLocalizer.LocalizeLabel(historyLabelGold1,
            string.Format("{0} {1}", price * 15, LocalizationManager.ToLocalizedString(LocalizationKey.Gold)));
        GuiTournamentLocalizer.LocalizeLabel(historyLabelGold2,
            string.Format("{0} {1}", price * 10, LocalizationManager.ToLocalizedString(LocalizationKey.Gold)));
        GuiTournamentLocalizer.LocalizeLabel(historyLabelGold3,
            string.Format("{0} {1}", price * 5, LocalizationManager.ToLocalizedString(LocalizationKey.Gold)));
    }

    /// <summary>
    /// No region shows the combined flag, Europe shows the EU flag and any other region shows the
    /// US flag.
    /// </summary>
    private void LoadRegion(Transform trans)
    {
        var flagSprite = trans.FindChild("Sprite Flag").GetComponent<UISprite>();
        if (!this.currentTournament.Region.HasValue)
        {
            flagSprite.spriteName = "MenuFlagUsEu";
        }
        else
        {
            flagSprite.spriteName = this.currentTournament.Region.Value == Region.Europe ? "MenuFlagEu" : "MenuFlagUs";
        }
    }

    /// <summary>
    /// Without requirements, returns early and leaves the label as it was. Otherwise it builds one
    /// line per requirement with an NGUI colour tag: [F0F0F0] when the pilot meets it or the
    /// tournament is completed, [FF1313] when not. Completed tournaments therefore never show red.
    /// </summary>
    private void LoadRequirements()
    {
        if (this.currentTournament.Requirements == null)
        {
            return;
        }
        var labelRequirementsList =
            this.transform.FindChild("Label Requirements List").GetComponent<UILabel>();
        var builder = new StringBuilder();

        // The helicopter line appears only for non-test-drive requirements. Test drives are
        // handled at the end by switching to the test-drive panel.
        if (this.currentTournament.Requirements.HelicopterModelType.HasValue)
        {
            if (!this.currentTournament.Requirements.IsHelicopterTestDrive.GetValueOrDefault())
            {
                var color = this.currentTournament.Status == TournamentStatus.Completed || CheckHelicopterModel((HelicopterModelType) this.currentTournament.Requirements.HelicopterModelType.Value)
                    ? "[F0F0F0]"
                    : "[FF1313]";
                // Placeholders are reordered: {0} is the colour, {2} the localized prefix and {1}
                // the model's enum name, so the line reads prefix then model.
                builder.AppendFormat("{0}{2}{1}\n", color,
                    (HelicopterModelType) this.currentTournament.Requirements.HelicopterModelType.Value,
                    LocalizationManager.ToLocalizedString(LocalizationKey.RequirementsHelicopter));
            }
        }

        // When both experience bounds are present, one range line is written. Because && binds
        // tighter than ||, the colour means "completed, or both checks pass".
        if (this.currentTournament.Requirements.MinExperience.HasValue &&
            this.currentTournament.Requirements.MaxExperience.HasValue)
        {
            var color = this.currentTournament.Status == TournamentStatus.Completed || CheckMinExperience(this.currentTournament.Requirements.MinExperience.Value) &&
                        CheckMaxExperience(this.currentTournament.Requirements.MaxExperience.Value)
                ? "[F0F0F0]"
                : "[FF1313]";
            builder.AppendFormat("{0}{1}{2} - {3}\n", color, LocalizationManager.ToLocalizedString(LocalizationKey.RequirementsRank),
                RankHelper.GetRankString(
                    RankHelper.GetRankByExperience(this.currentTournament.Requirements.MinExperience.Value)),
                RankHelper.GetRankString(
                    RankHelper.GetRankByExperience(this.currentTournament.Requirements.MaxExperience.Value)));
        }
        else if (this.currentTournament.Requirements.MinExperience.HasValue)
        {
            // Only one bound present: the rank is shown with a min- or max-rank label, checked
            // against that single limit.
            var color = this.currentTournament.Status == TournamentStatus.Completed ||
                        CheckMinExperience(this.currentTournament.Requirements.MinExperience.Value)
                ? "[F0F0F0]"
                : "[FF1313]";
            builder.AppendFormat("{0}{2}{1}\n", color,
                RankHelper.GetRankString(
                    RankHelper.GetRankByExperience(this.currentTournament.Requirements.MinExperience.Value)),
                LocalizationManager.ToLocalizedString(LocalizationKey.RequirementsMinRank));
        }
        else if (this.currentTournament.Requirements.MaxExperience.HasValue)
        {
            var color = this.currentTournament.Status == TournamentStatus.Completed ||
                        CheckMaxExperience(this.currentTournament.Requirements.MaxExperience.Value)
                ? "[F0F0F0]"
                : "[FF1313]";
            builder.AppendFormat("{0}{2}{1}\n", color,
                RankHelper.GetRankString(
                    RankHelper.GetRankByExperience(this.currentTournament.Requirements.MaxExperience.Value)),
                LocalizationManager.ToLocalizedString(LocalizationKey.RequirementsMaxRank));
        }

        // Flight time follows the same three cases as rank. Values are seconds formatted into
        // hours and minutes.
        if (this.currentTournament.Requirements.MinFlightTime.HasValue &&
            this.currentTournament.Requirements.MaxFlightTime.HasValue)
        {
            var color = this.currentTournament.Status == TournamentStatus.Completed || CheckMinFlightTime(this.currentTournament.Requirements.MinFlightTime.Value) &&
                        CheckMaxFlightTime(this.currentTournament.Requirements.MaxFlightTime.Value)
                ? "[F0F0F0]"
                : "[FF1313]";
            builder.AppendFormat("{0}{1}{2} - {3}\n", color, LocalizationManager.ToLocalizedString(LocalizationKey.Flown),
                MoneyHelper.GetFormattedTimeHourMinutesString(this.currentTournament.Requirements.MinFlightTime.Value,
                    true, true, true),
                MoneyHelper.GetFormattedTimeHourMinutesString(this.currentTournament.Requirements.MaxFlightTime.Value,
                    true, true, true));
        }
        else if (this.currentTournament.Requirements.MinFlightTime.HasValue)
        {
            var color = this.currentTournament.Status == TournamentStatus.Completed ||
                        CheckMinFlightTime(this.currentTournament.Requirements.MinFlightTime.Value)
                ? "[F0F0F0]"
                : "[FF1313]";
            builder.AppendFormat("{0}{2}{1}\n", color,
                MoneyHelper.GetFormattedTimeHourMinutesString(this.currentTournament.Requirements.MinFlightTime.Value,
                    true, true, true),
                LocalizationManager.ToLocalizedString(LocalizationKey.RequirementsMinFlightTime));
        }
        else if (this.currentTournament.Requirements.MaxFlightTime.HasValue)
        {
            var color = this.currentTournament.Status == TournamentStatus.Completed ||
                        CheckMaxFlightTime(this.currentTournament.Requirements.MaxFlightTime.Value)
                ? "[F0F0F0]"
                : "[FF1313]";
            builder.AppendFormat("{0}{2}{1}\n", color,
                MoneyHelper.GetFormattedTimeHourMinutesString(this.currentTournament.Requirements.MaxFlightTime.Value,
                    true, true, true),
                LocalizationManager.ToLocalizedString(LocalizationKey.RequirementsMaxFlightTime));
        }

        // A price also fills the prize labels through LoadPrize.
        if (this.currentTournament.Requirements.Price.HasValue)
        {
            this.LoadPrize(this.currentTournament.Requirements.Price);

            // When this tournament matches the updater's CurrentTournament, the cost line is
            // always the neutral colour, whatever the pilot's gold.
            if (GuiTournamentUpdater.CurrentTournament != null &&
                this.currentTournament.Id == GuiTournamentUpdater.CurrentTournament.Id)
            {
                builder.AppendFormat("{0}{2}{1} {3}\n", "[F0F0F0]", this.currentTournament.Requirements.Price,
                    LocalizationManager.ToLocalizedString(LocalizationKey.RequirementsCost),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
            else
            {
                var color = this.currentTournament.Status == TournamentStatus.Completed ||
                            CheckPrice((int) this.currentTournament.Requirements.Price.GetValueOrDefault())
                    ? "[F0F0F0]"
                    : "[FF1313]";
                builder.AppendFormat("{0}{2}{1} {3}\n", color, this.currentTournament.Requirements.Price,
                    LocalizationManager.ToLocalizedString(LocalizationKey.RequirementsCost),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        // A test-drive tournament with a model that is not completed switches to the test-drive
        // panel. This comes after LoadTime's ShowDefaultInfo, so it wins.
        if (this.currentTournament.Requirements.IsHelicopterTestDrive.GetValueOrDefault())
        {
            if (this.currentTournament.Requirements.HelicopterModelType.HasValue &&
                this.currentTournament.Status != TournamentStatus.Completed)
            {
                this.LoadTestDrive(
                    (HelicopterModelType) this.currentTournament.Requirements.HelicopterModelType.Value);
            }
        }

        // The label is written even when the builder is empty, which clears it.
        GuiTournamentLocalizer.LocalizeLabel(labelRequirementsList, builder.ToString());
    }

    /// <summary>
    /// Hides the default panel and shows the test-drive one, without touching the history panel. A
    /// model with no case below leaves the sprite unchanged.
    /// </summary>
    private void LoadTestDrive(HelicopterModelType helicopterModelType)
    {
        this.objectDefaultInfo.SetActive(false);
        this.objectTestDriveInfo.SetActive(true);
        var spriteHelicopter = this.objectTestDriveInfo.transform.FindChild("Sprite Helicopter").GetComponent<UISprite>();

        switch (helicopterModelType)
        {
            case HelicopterModelType.Ah1W:
                spriteHelicopter.spriteName = "heli ah 1w";
                break;
            case HelicopterModelType.Ah64:
                spriteHelicopter.spriteName = "heli ah64";
                break;
            case HelicopterModelType.As332:
                spriteHelicopter.spriteName = "heli as332";
                break;
            case HelicopterModelType.At99:
                spriteHelicopter.spriteName = "heli at99";
                break;
            case HelicopterModelType.Ch14:
                spriteHelicopter.spriteName = "heli ch14";
                break;
            case HelicopterModelType.Csh2:
                spriteHelicopter.spriteName = "heli denel";
                break;
            case HelicopterModelType.Ka50:
                spriteHelicopter.spriteName = "heli ka50";
                break;
            case HelicopterModelType.Ka52:
                spriteHelicopter.spriteName = "heli ka52";
                break;
            case HelicopterModelType.Ka58:
                spriteHelicopter.spriteName = "heli ka58";
                break;
            case HelicopterModelType.Ka85:
                spriteHelicopter.spriteName = "heli ka85";
                break;
            case HelicopterModelType.Lynx:
                spriteHelicopter.spriteName = "heli westland";
                break;
            case HelicopterModelType.Md500:
                spriteHelicopter.spriteName = "heli md500";
                break;
            case HelicopterModelType.Mi24:
                spriteHelicopter.spriteName = "heli mi24";
                break;
            case HelicopterModelType.Mi28:
                spriteHelicopter.spriteName = "heli mi28";
                break;
            case HelicopterModelType.Mi8:
                spriteHelicopter.spriteName = "heli mi8";
                break;
            case HelicopterModelType.Pah2:
                spriteHelicopter.spriteName = "heli pah2";
                break;
            case HelicopterModelType.Rah66:
                spriteHelicopter.spriteName = "heli comanche";
                break;
            case HelicopterModelType.Uh1:
                spriteHelicopter.spriteName = "heli uh1";
                break;
            case HelicopterModelType.Uh60:
                spriteHelicopter.spriteName = "heli uh60";
                break;
            case HelicopterModelType.W3A:
                spriteHelicopter.spriteName = "heli pzl";
                break;
            case HelicopterModelType.X2:
                spriteHelicopter.spriteName = "heli siorsky";
                break;
        }
    }

    /// <summary>
    /// Hides the registration marker first, then branches on status. Incomplete shows the default
    /// panel with a start time and countdown. InProgress shows the default panel with in-progress
    /// text. Any other status shows the history panel with the short start date.
    /// </summary>
    private void LoadTime()
    {
        this.objectRegistered.SetActive(false);
        var defaultLabelTime =
            this.objectDefaultInfo.transform.FindChild("Label Time").GetComponent<UILabel>();
        var testDriveLabelTime =
            this.objectTestDriveInfo.transform.FindChild("Label Time").GetComponent<UILabel>();
        if (this.currentTournament.Status == TournamentStatus.Incomplete)
        {
            this.ShowDefaultInfo();
            this.LoadRequirements();
            defaultLabelTime.text = string.Empty;
            testDriveLabelTime.text = string.Empty;
            // The registration marker is shown only when this tournament matches the updater's
            // CurrentTournament. Both branches build the same time text.
            if (GuiTournamentUpdater.CurrentTournament != null &&
                this.currentTournament.Id == GuiTournamentUpdater.CurrentTournament.Id)
            {
                this.objectRegistered.SetActive(true);
                // StartTime is relabelled as UTC regardless of its stored kind, then converted to
                // local time.
                var timeNew = DateTime.SpecifyKind(this.currentTournament.StartTime, DateTimeKind.Utc).ToLocalTime();
                var builder = new StringBuilder();
                // Remaining time is start minus now, plus GuiTournamentUpdater.TimeOffset read as
                // milliseconds.
                var timeSpan = timeNew - DateTime.Now + TimeSpan.FromMilliseconds(GuiTournamentUpdater.TimeOffset);
                // Rounds up to whole minutes and clamps to at least 1. For example, 30.2 minutes
                // shows 31, and a start already passed shows 1. Values under 60 use the minutes
                // text; 59.5 rounds to 60 and so switches to the hours-and-minutes format, built
                // from total seconds.
                var minutes = (int) Mathf.Ceil((float) timeSpan.TotalMinutes);
                if (minutes < 1)
                {
                    minutes = 1;
                }
                builder.AppendFormat(LocalizationManager.ToLocalizedString(LocalizationKey.StartTime),
                    LanguageHelper.GetDateStringLocalized(timeNew));
                builder.AppendLine();
                if (minutes < 60)
                {
                    builder.AppendFormat(LocalizationManager.ToLocalizedString(LocalizationKey.LeftTime), minutes);
                }
                else
                {
                    builder.AppendFormat("{0}: {1}", LocalizationManager.ToLocalizedString(LocalizationKey.Left),
                        MoneyHelper.GetFormattedTimeHourMinutesString((int) timeSpan.TotalSeconds, true, true, false));
                }
                GuiTournamentLocalizer.LocalizeLabel(defaultLabelTime, builder.ToString());
                GuiTournamentLocalizer.LocalizeLabel(testDriveLabelTime, builder.ToString());
            }
            else
            {
                var timeNew = DateTime.SpecifyKind(this.currentTournament.StartTime, DateTimeKind.Utc).ToLocalTime();
                var builder = new StringBuilder();
                var timeSpan = timeNew - DateTime.Now + TimeSpan.FromMilliseconds(GuiTournamentUpdater.TimeOffset);
                var minutes = (int) Mathf.Ceil((float) timeSpan.TotalMinutes);
                if (minutes < 1)
                {
                    minutes = 1;
                }
                builder.AppendFormat(LocalizationManager.ToLocalizedString(LocalizationKey.StartTime),
                    LanguageHelper.GetDateStringLocalized(timeNew));
                builder.AppendLine();
                if (minutes < 60)
                {
                    builder.AppendFormat(LocalizationManager.ToLocalizedString(LocalizationKey.LeftTime), minutes);
                }
                else
                {
                    builder.AppendFormat("{0}: {1}", LocalizationManager.ToLocalizedString(LocalizationKey.Left),
                        MoneyHelper.GetFormattedTimeHourMinutesString((int) timeSpan.TotalSeconds, true, true, false));
                }
                GuiTournamentLocalizer.LocalizeLabel(defaultLabelTime, builder.ToString());
                GuiTournamentLocalizer.LocalizeLabel(testDriveLabelTime, builder.ToString());
            }
        }
        else if (this.currentTournament.Status == TournamentStatus.InProgress)
        {
            this.ShowDefaultInfo();
            this.LoadRequirements();
            GuiTournamentLocalizer.LocalizeLabel(defaultLabelTime, LocalizationKey.InProgress);
            GuiTournamentLocalizer.LocalizeLabel(testDriveLabelTime, LocalizationKey.InProgress);
        }
        else
        {
            // The history panel has its own time label, which replaces the default one here; the
            // hidden test-drive label is set too.
            this.ShowHistoryInfo();
            defaultLabelTime =
                this.objectHistoryInfo.transform.FindChild("Label Time").GetComponent<UILabel>();
            var timeNew = DateTime.SpecifyKind(this.currentTournament.StartTime, DateTimeKind.Utc).ToLocalTime();
            GuiTournamentLocalizer.LocalizeLabel(defaultLabelTime,
                LanguageHelper.GetShortDateStringLocalized(timeNew));
            GuiTournamentLocalizer.LocalizeLabel(testDriveLabelTime,
                LanguageHelper.GetShortDateStringLocalized(timeNew));
        }
    }

    /// <summary>
    /// Blanks the three history gold labels. They stay empty unless a later LoadRequirements finds
    /// a price and LoadPrize refills them.
    /// </summary>
    private void LocalizeLabels(Transform trans)
    {
        var buttonTreeLabel = trans.FindChild("Button Tree").FindChild("Label").GetComponent<UILabel>();
        var labelDescriptionHeader = trans.FindChild("Label Description Header").GetComponent<UILabel>();
        var labelRequirements = trans.FindChild("Label Requirements").GetComponent<UILabel>();

        GuiTournamentLocalizer.LocalizeLabel(buttonTreeLabel, LocalizationKey.TournamentTree);
        GuiTournamentLocalizer.LocalizeLabel(labelDescriptionHeader, LocalizationKey.Description);
        GuiTournamentLocalizer.LocalizeLabel(labelRequirements, LocalizationKey.Requirements);
        this.objectHistoryInfo.transform.FindChild("Label Gold 1").GetComponent<UILabel>().text = string.Empty;
        this.objectHistoryInfo.transform.FindChild("Label Gold 2").GetComponent<UILabel>().text = string.Empty;
        this.objectHistoryInfo.transform.FindChild("Label Gold 3").GetComponent<UILabel>().text = string.Empty;
    }

    /// <summary>
    /// Both button handlers ask the parent screen to show the current tournament in the matching
    /// view state.
    /// </summary>
    private void OnButtonPlayersClick(object sender, EventArgs eventargs)
    {
        this.tournamentMain.LoadTournamentInfo(this.currentTournament, GuiTournamentViewState.Players);
    }

    private void OnButtonTreeClick(object sender, EventArgs eventargs)
    {
        this.tournamentMain.LoadTournamentInfo(this.currentTournament, GuiTournamentViewState.Tree);
    }

    /// <summary>
    /// Ignores notifications for other tournaments, and any that arrive before LoadTournament has
    /// set baseTransform. It then adopts the updater's object and redraws the player button,
    /// requirements and footer. Time and region are left alone.
    /// </summary>
    private void OnSelectedTournamentLoaded(object sender)
    {
        if (this.currentTournament != null && GuiTournamentUpdater.Instance.SelectedTournament != null &&
            GuiTournamentUpdater.Instance.SelectedTournament.Id == this.currentTournament.Id &&
            this.baseTransform != null)
        {
            this.currentTournament = GuiTournamentUpdater.Instance.SelectedTournament;
            this.LoadPlayerListButton(this.currentTournament);
            this.LoadRequirements();
            this.LoadFooter();
        }
    }

    /// <summary>
    /// These two helpers each leave exactly one of the three info panels visible.
    /// </summary>
    private void ShowDefaultInfo()
    {
        this.objectDefaultInfo.SetActive(true);
        this.objectHistoryInfo.SetActive(false);
        this.objectTestDriveInfo.SetActive(false);
    }

    private void ShowHistoryInfo()
    {
        this.objectDefaultInfo.SetActive(false);
        this.objectHistoryInfo.SetActive(true);
        this.objectTestDriveInfo.SetActive(false);
    }
}
