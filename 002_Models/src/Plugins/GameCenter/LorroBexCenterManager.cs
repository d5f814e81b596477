/*
 * Keeps the local player's game-center state in static properties and refreshes it through
 * asynchronous web requests: the player's own user, approved friends, incoming and outgoing friend
 * requests, messages and unread counters. Most public methods do nothing until MineUser is set by
 * OnUserLoaded, which runs after Initialize, UpdateUser or UpdateMineUserInfo gets a reply. Each
 * callback parses the reply, passes any error to RequestError, which records LastError, and on
 * success stores a list or starts further loads; a friends load always goes on to load both
 * request lists. Message polling waits one second longer after each poll, and that wait goes back
 * to seven seconds when messages arrive, one is sent or all are loaded.
 */
namespace Plugins.GameCenter
{
    using System;
    using GameCenterUtils.Models;
    using Plugins.LorroBexCenter.Web;
    using Plugins.GameCenter.Web;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using UnityEngine;
    using UnityUtils;

    public static class LorroBexCenterManager
    {
        /// <summary>
        /// Starting polling gap in seconds for CheckForNewPrivateMessages; it is restored on new
        /// messages, on a sent message and on a full load.
        /// </summary>
        private const int StartCheckForNewMessagesInterval = 7;
        /// <summary>
        /// UpdateMineUserInfo(false) reloads the user only when the last load is older than this
        /// many seconds.
        /// </summary>
        private const int UserInfoObsoleteSeconds = 60;

        /// <summary>
        /// Set by the first ping reply that starts the game center, so that it starts once.
        /// </summary>
        public static bool isGameCenterWasInitialized;

        /// <summary>
        /// Time.time of the last poll reply or full load, compared against
        /// timeToCheckForNewPrivateMessages.
        /// </summary>
        private static float lastCheckedForPrivateMessagesTime;
        private static float lastLoadedUserInfoTime;
        /// <summary>
        /// Current polling gap, grown by one per poll: after polls at gaps 7, 8 and 9 bring
        /// nothing, the next poll needs more than 10 seconds to pass.
        /// </summary>
        private static int timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;

        /// <summary>
        /// The initial handler stores the error and logs it; handlers added with += run alongside
        /// it, and it keeps the event non-null for OnRequestError.
        /// </summary>
        public static event Action<string> RequestError = error =>
            {
                LastError = error;
                Debug.Log("GameCenter ERROR:" + error);
            };

        public static string DeviceUniqueIdentifier
        {
            get
            {
                // Dashes are stripped, and Windows editor and player ids get a "PC" prefix;
                // UpdateUser sends the result as the unique id.
                var deviceId = SystemInfo.deviceUniqueIdentifier.Replace("-", string.Empty);
                if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                    deviceId = "PC" + deviceId;
                return deviceId;
            }
        }

        /// <summary>
        /// Approved friends from the last successful GetFrends load; null until then.
        /// </summary>
        public static List<User> Frends { get; private set; }

        /// <summary>
        /// Requests other users sent to this player; null until loaded.
        /// </summary>
        public static List<User> FrendsRequests { get; private set; }

        public static bool IsLoading
        {
            get
            {
                return GameCenterRequests.IsLoading;
            }
        }

        public static string LastError { get; private set; }

        /// <summary>
        /// Requests this player sent that are still waiting, loaded with the Waiting status.
        /// </summary>
        public static List<User> MineFrendsRequests { get; private set; }

        public static User MineUser { get; private set; }

        /// <summary>
        /// Set only by the full load in LoadPrivateMessages; polled messages go to the caller's
        /// callback instead.
        /// </summary>
        public static List<Message> UserMessages { get; private set; }

        private static bool IsUserInfoObsolete
        {
            get
            {
                // lastLoadedUserInfoTime starts at 0, so user info counts as obsolete once play
                // has run 60 seconds without a user load.
                return Time.time - lastLoadedUserInfoTime > UserInfoObsoleteSeconds;
            }
        }

        public static void AcceptAllFrendRequests()
        {
            if (MineUser != null)
                GameCenterRequests.AcceptAllFrendRequests(MineUser.Id, delegate (WwwRequest sender, string result) {
                    if (!CheckForError(result))
                    {
                        LoadFrends();
                        // Zeroed locally at once; the LoadFrends chain later sets the counter
                        // again from the reloaded incoming list.
                        MineUser.FriendRequestsCount = 0;
                    }
                });
        }

        public static void AcceptFrend(int frendId)
        {
            if (MineUser != null)
                GameCenterRequests.AcceptFrendsRequest(MineUser.Id, frendId, delegate (WwwRequest sender, string result)
                {
                    if (!CheckForError(result))
                        LoadFrends();
                });
        }

        public static void AddToFrends(int userId, string message = "")
        {
            if (MineUser != null)
                GameCenterRequests.SendAddToFrendsRequest(MineUser.Id, userId, message, OnAddToFrendsSent);
        }

        /// <summary>
        /// The answer of the player's Facebook friends request: each friend who is a game-center
        /// user (found by his Facebook id) and is not a friend yet, nor asked, is asked to be one.
        /// </summary>
        public static void AddFacebookFrendsToGameCenter(FBResult result)
        {
            // A Facebook error goes through the same error path, and no search is made.
            if (result.Error != null)
            {
                OnRequestError(result.Error);
                return;
            }

            foreach (string facebookId in FacebookBinding.DeserializeJSONFriendIds(result.Text))
            {
                // A per-iteration copy, so each asynchronous search callback compares against its
                // own id, however the foreach variable is scoped.
                string id = facebookId;
                SearchUsers(id, users =>
                    {
                        // The text search can match other users, so results are kept only on an
                        // exact Facebook id. The friend and request checks read the cached lists
                        // when the reply arrives, and they return false while those lists are
                        // unloaded, so a request is sent then.
                        foreach (User user in users.Where(u => u.FBUserId == id && !IsFrendOfMine(u.Id) && !IsFrendRequestSent(u.Id)))
                        {
                            AddToFrends(user.Id);
                        }
                    });
            }
        }

        public static void CheckForNewPrivateMessages(int fromUserId, Action<List<Message>> messagesReceived)
        {
            // Polls only with a known user, no request in flight and more seconds elapsed than the
            // current gap.
            if (MineUser != null && !IsLoading && Time.time - lastCheckedForPrivateMessagesTime > timeToCheckForNewPrivateMessages)
            {
                // Grown before the request goes out, so each poll that finds nothing lengthens the
                // next wait.
                timeToCheckForNewPrivateMessages++;
                GameCenterRequests.GetMessages(MineUser.Id, fromUserId, delegate (WwwRequest sender, string result) {
                    // Stamped when the reply arrives, so the next wait counts from the answer and
                    // not from the send.
                    lastCheckedForPrivateMessagesTime = Time.time;
                    var list = Message.ParseList(result);
                    if (JsonUtils.HasError(list))
                    {
                        OnRequestError(JsonUtils.GetError(list));
                    }
                    else if (list.Count > 0)
                    {
                        // For example, 5 new messages of which 2 are commands add 2 to
                        // UnreadCommandsCount and 3 to UnreadMessagesCount.
                        var commandsCount = list.Count(message => message.MessageType == MessageType.Command);
                        var messagesCount = list.Count - commandsCount;
                        MineUser.UnreadCommandsCount += commandsCount;
                        MineUser.UnreadMessagesCount += messagesCount;
                        timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
                        if (messagesReceived != null)
                            messagesReceived(list);
                    }
                });
            }
        }

        public static void DeleteAllSentUserCommands(Action onCommandsDeleted)
        {
            if (MineUser != null)
                GameCenterRequests.DeleteAllSentUserCommands(MineUser.Id, delegate (WwwRequest sender, string result) {
                    if (!CheckForError(result) && (onCommandsDeleted != null))
                        onCommandsDeleted();
                });
        }

        public static User GetFrend(int userId)
        {
            // Returns null before the first friends load, and also when the id is not a friend.
            if (Frends != null)
                return Frends.FirstOrDefault(user => user.Id == userId);
            return null;
        }

        public static void Initialize(string profileGameCenterUserName, string description)
        {
            Debug.Log(string.Format("Initializing game center for user: '{0}'...", profileGameCenterUserName));
            GameCenterRequests.InitializeUser(profileGameCenterUserName, description, OnUserLoaded);
        }

        /// <summary>
        /// The user's description carries the profile's id, pilots, device, push token, language and application.
        /// </summary>
        public static void Initialize(string profileGameCenterUserName, int userId, string pilotNames, string device, string pushToken, int language, string applicationName)
        {
            // Fields are joined with "|" in this fixed order; id 42 and language 1 give
            // "42|pilots|device|token|1|app". Invariant culture keeps numbers free of locale
            // formatting.
            Initialize(profileGameCenterUserName, string.Join("|", new[] { userId.ToString(CultureInfo.InvariantCulture), pilotNames, device, pushToken, language.ToString(CultureInfo.InvariantCulture), applicationName }));
        }

        public static bool IsFrendOfMine(int userId)
        {
            // False until both the user and the friend list are loaded.
            return ((MineUser != null) && (Frends != null)) && (Frends.FirstOrDefault(u => u.Id == userId) != null);
        }

        public static bool IsFrendRequestSent(int userId)
        {
            // True when the id is in either the incoming or the outgoing list; both lists must be
            // loaded, otherwise the result is false.
            return ((MineUser != null) && (MineFrendsRequests != null) && (FrendsRequests != null)) && ((FrendsRequests.FirstOrDefault(u => u.Id == userId) != null) || (MineFrendsRequests.FirstOrDefault(u => u.Id == userId) != null));
        }

        public static bool IsFrendRequestSentToMe(int userId)
        {
            // Checks only requests sent to this player.
            return ((MineUser != null) && (FrendsRequests != null)) && (FrendsRequests.FirstOrDefault(u => u.Id == userId) != null);
        }

        public static void LoadFrends()
        {
            if (MineUser != null)
                GameCenterRequests.GetFrends(MineUser.Id, RequestStatus.Approved, OnFrendsLoaded);
        }

        public static void LoadPrivateMessages()
        {
            if (MineUser != null)
            {
                // A full load also restores the polling gap; OnPrivateMessagesLoaded stamps the
                // time.
                timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
                GameCenterRequests.GetMessages(MineUser.Id, OnPrivateMessagesLoaded);
            }
        }

        public static void MarkMessagesAsDelivered(List<Message> messages)
        {
            if (MineUser != null)
            {
                // Ids are sent as one comma-separated string, such as "3,8,12".
                var messageIds = string.Join(",", (from message in messages select message.Id.ToString(CultureInfo.InvariantCulture)).ToArray<string>());
                var commandsCount = messages.Count(message => message.MessageType == MessageType.Command);
                var messagesCount = messages.Count - commandsCount;
                // Counts are taken first because the caller's list is emptied here, before the
                // request is sent.
                messages.Clear();

                GameCenterRequests.MarkMessagesAsDelivered(MineUser.Id, messageIds, delegate (WwwRequest sender, string result) {
                    // The counters drop on any reply, before OnMessagesMarkedAsDelivered checks it
                    // for an error. Clamping stops at zero: 2 unread minus 3 gives 0.
                    MineUser.UnreadCommandsCount -= commandsCount;
                    if (MineUser.UnreadCommandsCount < 0)
                        MineUser.UnreadCommandsCount = 0;
                    MineUser.UnreadMessagesCount = MineUser.UnreadMessagesCount - messagesCount;
                    if (MineUser.UnreadMessagesCount < 0)
                        MineUser.UnreadMessagesCount = 0;
                    OnMessagesMarkedAsDelivered(sender, result);
            });
            }
        }

        public static void RejectAllFrendRequests()
        {
            if (MineUser != null)
                GameCenterRequests.RejectAllFrendRequests(MineUser.Id, delegate (WwwRequest sender, string result) {
                    if (!CheckForError(result))
                    {
                        // Rejecting reloads only the incoming requests; the friend list is left as
                        // it is.
                        LoadFrendRequests();
                        MineUser.FriendRequestsCount = 0;
                    }
                });
        }

        public static void RejectFrend(int frendId)
        {
            if (MineUser != null)
                GameCenterRequests.RejectFrendsRequest(MineUser.Id, frendId, delegate (WwwRequest sender, string result) {
                    if (!CheckForError(result))
                    {
                        LoadFrendRequests();
                        // Lowered locally; OnFrendRequestsLoaded then overwrites it with the
                        // reloaded list's count.
                        MineUser.FriendRequestsCount--;
                    }
                });
        }

        public static void RemoveFrend(int frendId)
        {
            if (MineUser != null)
                GameCenterRequests.RemoveFromFrends(MineUser.Id, frendId, OnFrendRemoved);
        }

        public static void SearchUsers(string text, Action<List<User>> usersLoadedHandler)
        {
            // Needs no loaded user: with none, the mine id is 0, and only a user whose id is 0 is
            // filtered out.
            GameCenterRequests.SearchUsersBySomeText(text, delegate (WwwRequest sender, string result) {
                var list = User.ParseList(result);
                if (JsonUtils.HasError(list))
                {
                    OnRequestError(JsonUtils.GetError(list));
                }
                else
                {
                    if (usersLoadedHandler != null)
                    {
                        var mineUserId = (MineUser != null) ? MineUser.Id : 0;
                        // The player's own user is removed from the results before the handler
                        // sees them.
                        usersLoadedHandler((from u in list
                                            where u.Id != mineUserId
                                            select u).ToList<User>());
                    }
                }
            });
        }

        public static void SendCommand(int userId, GameCenterCommand command, string text)
        {
            // The command enum's name goes as the message title, with the Command message type.
            if (MineUser != null)
                GameCenterRequests.SendMessage(MineUser.Id, userId, command.ToString(), text, MessageType.Command, OnMessageSent);
        }

        public static void SendCommand(IEnumerable<int> users, GameCenterCommand command, string text)
        {
            if (MineUser != null)
            {
                // The ids go as one comma-separated string; an empty sequence sends an empty
                // string.
                var strs = from i in users select i.ToString(CultureInfo.InvariantCulture);
                var ids = string.Join(",", strs.ToArray<string>());

                GameCenterRequests.SendMessages(MineUser.Id, ids, command.ToString(), text, MessageType.Command, OnMessageSent);
            }
        }

        public static void SendMessage(Message message)
        {
            // The sender id comes from the message itself, not from MineUser.
            if ((MineUser != null) && (message != null))
                GameCenterRequests.SendMessage(message.SentUserId, message.ToUserId, message.Title, message.Text, MessageType.Text, OnMessageSent);
        }

        public static void UpdateMineUserInfo(bool updateFrends = true)
        {
            // With updateFrends true the user and friends are always reloaded; with false, only an
            // obsolete user is reloaded.
            if (MineUser != null)
                if (IsUserInfoObsolete || updateFrends)
                {
                    // Reloads by name with an empty description; the reply replaces MineUser in
                    // OnUserLoaded.
                    GameCenterRequests.InitializeUser(MineUser.Name, string.Empty, OnUserLoaded);
                    if (updateFrends)
                        LoadFrends();
                }
        }

        public static void UpdateUser(string name, string description)
        {
            GameCenterRequests.UpdateOrCreateUser(DeviceUniqueIdentifier, name, description, OnUserLoaded);
        }

        private static bool CheckForError(string result)
        {
            // Parsed only to look for an error field; the rest of the reply is ignored.
            var json = JsonBase.Parse(result);
            if (json.HasError)
            {
                OnRequestError(json.Error);
                return true;
            }
            return false;
        }

        private static void LoadFrendRequests()
        {
            if (MineUser != null)
                GameCenterRequests.GetFrendRequests(MineUser.Id, OnFrendRequestsLoaded);
        }

        private static void LoadMineFrendRequests()
        {
            if (MineUser != null)
                GameCenterRequests.GetFrends(MineUser.Id, RequestStatus.Waiting, OnMineFrendRequestsLoaded);
        }

        private static void OnAddToFrendsSent(WwwRequest sender, string result)
        {
            if (!CheckForError(result))
                LoadMineFrendRequests();
        }

        private static void OnFrendRemoved(WwwRequest sender, string result)
        {
            if (!CheckForError(result))
                LoadFrends();
        }

        private static void OnFrendRequestsLoaded(WwwRequest sender, string result)
        {
            var list = User.ParseList(result);
            if (JsonUtils.HasError(list))
            {
                OnRequestError(JsonUtils.GetError(list));
            }
            else
            {
                FrendsRequests = list;
                // Brings the counter in line with the actual number of incoming requests.
                MineUser.FriendRequestsCount = FrendsRequests.Count;
            }
        }

        private static void OnFrendsLoaded(WwwRequest sender, string result)
        {
            var list = User.ParseList(result);
            if (JsonUtils.HasError(list))
            {
                OnRequestError(JsonUtils.GetError(list));
            }
            else
            {
                // Each successful friends load also starts two request-list loads, so it makes
                // three requests in all.
                Frends = list;

                LoadFrendRequests();
                LoadMineFrendRequests();
            }
        }

        private static void OnMessageSent(WwwRequest sender, string result)
        {
            if (!CheckForError(result))
                timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
        }

        private static void OnMessagesMarkedAsDelivered(WwwRequest sender, string result)
        {
            if (!CheckForError(result))
            {
            }
        }

        private static void OnMineFrendRequestsLoaded(WwwRequest sender, string result)
        {
            var list = User.ParseList(result);
            if (JsonUtils.HasError(list))
                OnRequestError(JsonUtils.GetError(list));
            else
                MineFrendsRequests = list;
        }

        private static void OnPrivateMessagesLoaded(WwwRequest sender, string result)
        {
            var list = Message.ParseList(result);
            if (JsonUtils.HasError(list))
            {
                OnRequestError(JsonUtils.GetError(list));
            }
            else
            {
                UserMessages = list;
                var commandsCount = list.Count(message => message.MessageType == MessageType.Command);
                var messagesCount = list.Count - commandsCount;
                MineUser.UnreadMessagesCount = messagesCount;
                MineUser.UnreadCommandsCount = commandsCount;
            }
            // Stamped even when the reply was an error, so polling still waits a full gap after
            // it.
            lastCheckedForPrivateMessagesTime = Time.time;
        }

        private static void OnRequestError(string error)
        {
            RequestError(error);
        }

        private static void OnUserLoaded(WwwRequest sender, string result)
        {
            var json = User.Parse(result);
            if (!json.HasError)
            {
                // A new object replaces MineUser, so counters changed locally on the old one give
                // way to the server's values.
                MineUser = json;

                lastLoadedUserInfoTime = Time.time;
                // Friends load automatically only the first time; later refreshes need LoadFrends
                // or UpdateMineUserInfo.
                if (Frends == null)
                    LoadFrends();
                // Incoming requests are reloaded only when the server reports some and the cached
                // list is missing or its count differs.
                if ((MineUser.FriendRequestsCount > 0) && ((FrendsRequests == null) || (FrendsRequests.Count != MineUser.FriendRequestsCount)))
                    LoadFrendRequests();
            }
            else
            {
                OnRequestError(json.Error);
            }
        }
    }

}
