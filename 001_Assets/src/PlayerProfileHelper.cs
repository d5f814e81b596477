using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using Plugins.GameCenter.Web;
using PilotData = Assets.Scripts.World.Players.PilotData.PilotData;

/// <summary>
/// Storing and restoring the player's profile, and the player's account: register, log in, play
/// as a guest, sign out. No server keeps a copy of a profile, so the stored copy is kept where the
/// game keeps the profile: on this device (PlayerPrefs key StoredProfile, written to disk at once),
/// every pilot with what Player keeps of him; a restore puts that copy back in place of the pilots.
/// Accounts belong to the sign-in service of the game's user service (Profile/...): registering
/// and logging in send it the AuthProfileModel and act on the code it answers.
/// </summary>
public static class PlayerProfileHelper
{
    private const string KeyStoredProfile = "StoredProfile";

    /// <summary>
    /// Set once the profile was stored in this run; the backend's ping stores it at most once a run.
    /// </summary>
    public static bool IsProfileWasStoredThisRun { get; private set; }

    /// <summary>
    /// Stores the profile without a message, once there is a pilot to store.
    /// </summary>
    public static void AutoStoreProfile()
    {
        if (!Profile.NoPilots)
        {
            StoreProfile(false);
        }
    }

    /// <summary>
    /// Before the player buys, makes sure the profile the purchases go to is stored: stores it
    /// once a run, when there is a pilot.
    /// </summary>
    public static void CheckIfProfileInGame()
    {
        if (!IsProfileWasStoredThisRun)
        {
            AutoStoreProfile();
        }
    }

    /// <summary>
    /// Writes the whole profile, every pilot's data with it, keeps a copy of it to restore, and
    /// flushes it to disk.
    /// </summary>
    public static void StoreProfile(bool showMessage)
    {
        Profile.SynchronizeWithPlayerPrefs(true);
        PlayerPrefsHelper.SetString(KeyStoredProfile, SerializeStoredProfile());
        Profile.ProfileData.ProfileLastTimeSynchronized = DateTime.Now.ToString("g");
        UnityEngine.PlayerPrefs.Save();
        IsProfileWasStoredThisRun = true;
        if (showMessage)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.StoredSuccessfully));
        }
    }

    /// <summary>
    /// Asks the player before storing the profile's pilots; Ok stores them and says so.
    /// </summary>
    public static void StoreProfileConfirm()
    {
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                             string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToStore), Profile.PilotsCount),
                             cancelButton: true,
                             continueCallBack: parameters => StoreProfile(true));
    }

    /// <summary>
    /// Restores the stored profile in place of the pilots (the backend asks for it with
    /// NEEDTORESTORE), after the player's Ok when needConfirmation; with none stored the player is
    /// told so when showMessage is set.
    /// </summary>
    public static void RestoreProfile(bool needConfirmation = true, bool showMessage = true)
    {
        string stored = PlayerPrefsHelper.GetString(KeyStoredProfile);
        if (stored == string.Empty)
        {
            if (showMessage)
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoProfilesToRestore));
            }
        }
        else if (needConfirmation)
        {
            AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToRestore1),
                                 string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToRestore2), Profile.ProfileData.ProfileLastTimeSynchronized),
                                 cancelButton: true,
                                 continueCallBack: parameters => RestoreStoredProfile(stored));
        }
        else
        {
            RestoreStoredProfile(stored);
        }
    }

    /// <summary>
    /// Each pilot as a keys element: what Player keeps of him (money, gold, experience, frags, the model
    /// he flies, the models he owns with their upgrade levels, the missions completed) around his own
    /// pilot element.
    /// </summary>
    private static string SerializeStoredProfile()
    {
        var builder = new StringBuilder();
        builder.AppendFormat("<stored selected=\"{0}\">", Profile.IndexOfPilot);
        foreach (PilotData pilot in Profile.Pilots)
        {
            builder.AppendFormat("<keys money=\"{0}\" gold=\"{1}\" experience=\"{2}\" frags=\"{3}\" current=\"{4}\">", pilot.Money, pilot.Gold, pilot.Experience, pilot.Frags, (int)pilot.HelicopterModelType);
            builder.Append(pilot.Serialize());
            foreach (HelicopterModelType helicopterModelType in pilot.HelicopterModelTypes)
            {
                builder.AppendFormat("<owned type=\"{0}\" upgrades=\"{1}\"></owned>", (int)helicopterModelType,
                                     string.Join(",", Enum.GetValues(typeof(HelicopterUpgradeType)).Cast<HelicopterUpgradeType>().Select(upgradeType => (int)Player.AllPilots.GetUpgradeLevel(pilot.Name, helicopterModelType, upgradeType))));
            }

            foreach (ComplexityDegree complexityDegree in Enum.GetValues(typeof(ComplexityDegree)))
            {
                foreach (string mission in GuiMenuChooseMission.AllMissions.Select(mission => mission.Key).Concat(new[] { new MissionDescriptionLearning().Key }))
                {
                    if (Player.AllPilots.IsMissionCompletedForPilot(pilot.Name, mission, complexityDegree))
                    {
                        builder.AppendFormat("<completed mission=\"{0}\" degree=\"{1}\"></completed>", System.Security.SecurityElement.Escape(mission), (int)complexityDegree);
                    }
                }
            }

            builder.Append("</keys>");
        }

        builder.Append("</stored>");
        return builder.ToString();
    }

    /// <summary>
    /// The pilots now are deleted (with what Player keeps of them), the stored ones take their place.
    /// </summary>
    private static void RestoreStoredProfile(string stored)
    {
        var document = new XmlDocument();
        document.LoadXml(stored);
        Profile.Pilots.Clear();
        Profile.SynchronizeWithPlayerPrefs(true);

        foreach (XmlElement keys in document.DocumentElement.SelectNodes("keys"))
        {
            PilotData pilot = PilotData.Deserialize((XmlElement)keys.SelectSingleNode("pilot"));
            Profile.Pilots.Add(pilot);
            pilot.Money = int.Parse(keys.GetAttribute("money"));
            pilot.Gold = int.Parse(keys.GetAttribute("gold"));
            pilot.Experience = int.Parse(keys.GetAttribute("experience"));
            pilot.Frags = int.Parse(keys.GetAttribute("frags"));
            foreach (XmlElement owned in keys.SelectNodes("owned"))
            {
                var helicopterModelType = (HelicopterModelType)int.Parse(owned.GetAttribute("type"));
                Player.AllPilots.AddHelicopterForPilot(pilot.Name, helicopterModelType);
                int[] levels = owned.GetAttribute("upgrades").Split(',').Select(int.Parse).ToArray();
                HelicopterUpgradeType[] upgradeTypes = Enum.GetValues(typeof(HelicopterUpgradeType)).Cast<HelicopterUpgradeType>().ToArray();
                for (int i = 0; i < levels.Length; i++)
                {
                    if ((HelicopterUpgradeLevel)levels[i] != HelicopterUpgradeLevel.WithoutUpgrade)
                    {
                        Player.AllPilots.AddUpgrade(pilot.Name, helicopterModelType, upgradeTypes[i], (HelicopterUpgradeLevel)levels[i]);
                    }
                }
            }

            foreach (XmlElement completed in keys.SelectNodes("completed"))
            {
                Player.AllPilots.SetMissionCompleted(pilot.Name, completed.GetAttribute("mission"), (ComplexityDegree)int.Parse(completed.GetAttribute("degree")));
            }

            pilot.HelicopterModelType = (HelicopterModelType)int.Parse(keys.GetAttribute("current"));
        }

        int selected = int.Parse(document.DocumentElement.GetAttribute("selected"));
        Profile.Pilot = selected >= 0 && selected < Profile.Pilots.Count ? Profile.Pilots[selected] : null;
        Profile.SynchronizeWithPlayerPrefs(true);
    }

    /// <summary>
    /// The profile of this device was transferred to another device: it stays locked here (the
    /// profile screen shows only the sign-in form) until a new game is started.
    /// </summary>
    public static bool IsGameFreezing
    {
        get { return ProfileDataLocal.ProfileData.IsTransferPaid; }
    }

    /// <summary>
    /// Registers an account (an e-mail with a password, or a Facebook id): the request is sent, and
    /// the answer signs the player in and stores the profile, or tells why it was refused.
    /// </summary>
    public static bool RegisterProfile(string email, string password, string facebookUserId)
    {
        SendAuthProfile("RegisterUser", new AuthProfileModel(Options.DeviceUniqueId, email, password, facebookUserId), (uint)RegisterUserResponseCodes.ServerError, (code, userId) =>
        {
            var codes = (RegisterUserResponseCodes)code;
            if (codes == RegisterUserResponseCodes.NoError)
            {
                SignIn(userId);
                StoreProfile(true);
            }
            else
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(GetRegisterErrorKey(codes)));
            }
        });
        return true;
    }

    /// <summary>
    /// Logs in to an account: by e-mail and password (GetUserCredential) or by Facebook id
    /// (AuthenticateUser); the answer signs the player in, or tells why it was refused.
    /// </summary>
    public static bool LoadAuthProfile(AuthProfileModel authProfileModel)
    {
        if (!string.IsNullOrEmpty(authProfileModel.FaceBookId))
        {
            SendAuthProfile("AuthenticateUser", authProfileModel, (uint)AuthenticateUserResponseCodes.ServerError, (code, userId) =>
            {
                var codes = (AuthenticateUserResponseCodes)code;
                OnLoginAnswer(codes == AuthenticateUserResponseCodes.NoError, codes.HasFlag(AuthenticateUserResponseCodes.UserNotFound) ? LocalizationKey.UserNotFound : LocalizationKey.LoginFailed, userId);
            });
        }
        else
        {
            SendAuthProfile("GetUserCredential", authProfileModel, (uint)GetUserCredentialResponseCodes.ServerError, (code, userId) =>
            {
                var codes = (GetUserCredentialResponseCodes)code;
                OnLoginAnswer(codes == GetUserCredentialResponseCodes.NoError,
                              codes.HasFlag(GetUserCredentialResponseCodes.UserNotFound) ? LocalizationKey.UserNotFound :
                              codes.HasFlag(GetUserCredentialResponseCodes.BadRequest) ? LocalizationKey.PasswordIsIncorrect : LocalizationKey.LoginFailed,
                              userId);
            });
        }

        return true;
    }

    private static void OnLoginAnswer(bool succeeded, LocalizationKey refusal, int userId)
    {
        if (succeeded)
        {
            SignIn(userId);
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(refusal));
        }
    }

    private static void SignIn(int userId)
    {
        Profile.UserId = userId;
        ProfileDataLocal.ProfileData.IsGuest = false;
        ProfileDataLocal.ProfileData.IsAuthorizedUser = true;
    }

    private static LocalizationKey GetRegisterErrorKey(RegisterUserResponseCodes codes)
    {
        if (codes.HasFlag(RegisterUserResponseCodes.EmailAlreadyExists))
        {
            return LocalizationKey.EmailAlreadyExists;
        }

        if (codes.HasFlag(RegisterUserResponseCodes.FacebookUserAlreadyRegistered))
        {
            return LocalizationKey.FacebookUserAlreadyRegistered;
        }

        if ((codes & (RegisterUserResponseCodes.EmailInvalid | RegisterUserResponseCodes.EmailRequired | RegisterUserResponseCodes.EmailTooLong)) != 0)
        {
            return LocalizationKey.EnterCorrectEmail;
        }

        if (codes.HasFlag(RegisterUserResponseCodes.PasswordRequired))
        {
            return LocalizationKey.PasswordIsEmpty;
        }

        if ((codes & (RegisterUserResponseCodes.PasswordTooShort | RegisterUserResponseCodes.PasswordTooLong)) != 0)
        {
            return LocalizationKey.PasswordIsSmall;
        }

        return codes.HasFlag(RegisterUserResponseCodes.PasswordInvalid) ? LocalizationKey.EnterCorrectPassword : LocalizationKey.RegisterFailed;
    }

    /// <summary>
    /// Posts the model to the sign-in method of the game's user service; the answer's ResponseCode
    /// and UserId go to onAnswer on the main thread. An answer that does not read (no connection, a
    /// server error) is the method's serverError code.
    /// </summary>
    private static void SendAuthProfile(string method, AuthProfileModel authProfileModel, uint serverError, Action<uint, int> onAnswer)
    {
        WebRequestManager.AddWebRequest(Plugins.GameCenter.GameCenterRequests.Server + "/Profile/" + method, authProfileModel.GetSerializedModel(), Plugins.GameCenter.GameCenterRequests.RequestTimeoutSeconds, (sender, result) =>
        {
            uint code = serverError;
            int userId = 0;
            try
            {
                var answer = JsonUtils.DeserializeJson<Dictionary<string, long>>(result);
                code = (uint)answer["ResponseCode"];
                userId = (int)answer["UserId"];
            }
            catch (Exception)
            {
            }

            onAnswer(code, userId);
        });
    }

    /// <summary>
    /// The callback of the Facebook login on the register form: registers the Facebook account
    /// that is logged in; nothing when the login did not succeed.
    /// </summary>
    public static void RegisterFacebookAccountCallBack()
    {
        if (!string.IsNullOrEmpty(FacebookBinding.UserId))
        {
            RegisterProfile(null, null, FacebookBinding.UserId);
        }
    }

    /// <summary>
    /// Plays on as a guest, without an account; the player is told what a guest may lose.
    /// </summary>
    public static bool RegisterGuest()
    {
        Profile.UserId = 0;
        ProfileDataLocal.ProfileData.IsGuest = true;
        ProfileDataLocal.ProfileData.IsAuthorizedUser = true;
        AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.RegisterAsGuestNot));
        return true;
    }

    /// <summary>
    /// Signs out of the account (and of Facebook); the profile stays on this device.
    /// </summary>
    public static void SignOutProfile(object[] parameters)
    {
        Profile.UserId = 0;
        ProfileDataLocal.ProfileData.IsGuest = true;
        ProfileDataLocal.ProfileData.IsAuthorizedUser = false;
        if (FacebookBinding.IsLoggedIn)
        {
            FacebookBinding.Logout();
        }
    }

    /// <summary>
    /// The paid "unlock all": every mission is completed at every degree, which opens them all,
    /// and every helicopter model is added to the selected pilot, who keeps the one he flies.
    /// </summary>
    public static void UnlockAllGameContent()
    {
        if (!Profile.NoPilots)
        {
            string pilotName = Profile.Pilot.Name;
            HelicopterModelType flown = Profile.Pilot.HelicopterModelType;
            foreach (ComplexityDegree complexityDegree in Enum.GetValues(typeof(ComplexityDegree)))
            {
                foreach (MissionDescriptionBase mission in GuiMenuChooseMission.AllMissions)
                {
                    Player.AllPilots.SetMissionCompleted(pilotName, mission.Key, complexityDegree);
                }
            }

            foreach (HelicopterModelType helicopterModelType in Enum.GetValues(typeof(HelicopterModelType)))
            {
                Player.AllPilots.AddHelicopterForPilot(pilotName, helicopterModelType);
            }

            Profile.Pilot.HelicopterModelType = flown;
            Profile.SynchronizeWithPlayerPrefs(true);
        }
    }
}
