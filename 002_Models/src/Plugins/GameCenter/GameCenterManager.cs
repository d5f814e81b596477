/*
 * Static client-side cache of the local game-center user, their friends, friend requests and
 * private messages. Every remote call goes through GameCenterRequests with a callback. Initialize
 * or UpdateUser must run first, because OnUserLoaded sets MineUser, and most public actions return
 * silently while it is null. Callbacks check the reply with CheckForError or a list parser, then
 * reload the affected lists. Failures go to the RequestError event, whose built-in handler stores
 * LastError and logs it. Polling for new messages waits one second longer after each poll, and the
 * wait resets to seven seconds once messages arrive or are sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Models;
using Plugins.GameCenter.Web;
using UnityEngine;

namespace Plugins.GameCenter
{
	public static class GameCenterManager
	{
		/// <summary>
		/// Seconds between message polls, measured on Time.time. The interval is reset to this
		/// value whenever messages arrive, are sent, or are fully loaded.
		/// </summary>
		private const int StartCheckForNewMessagesInterval = 7;
		/// <summary>
		/// Age in seconds after which IsUserInfoObsolete becomes true and UpdateMineUserInfo(false)
		/// will refetch the user.
		/// </summary>
		private const int UserInfoObsoleteSeconds = 60;

		private static float lastCheckedForPrivateMessagesTime;
		/// <summary>
		/// Current polling interval. It grows by one on every poll that passes the time check, so
		/// the waits go 7, 8, 9 and so on.
		/// </summary>
		private static int timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
		private static float lastLoadedUserInfoTime;

		/// <summary>
		/// The field initializer attaches this handler before any subscriber. It runs first
		/// whenever OnRequestError raises the event.
		/// </summary>
		public static event Action<string> RequestError = error =>
		                                                   {
			                                                   LastError = error;

			                                                   Debug.Log("GameCenter ERROR:" + error);
		                                                   };
	
		public static string DeviceUniqueIdentifier { get { return SystemInfo.deviceUniqueIdentifier; } }
		public static List<User> Frends { get; private set; }
		public static List<User> FrendsRequests { get; private set; }
		public static bool IsLoading { get { return GameCenterRequests.IsLoading; } }
		public static string LastError { get; private set; }
		public static List<User> MineFrendsRequests { get; private set; }
		public static User MineUser { get; private set; }
		public static List<Message> UserMessages { get; private set; }

		private static bool IsUserInfoObsolete
		{
			// Time.time counts seconds since the game started. For example, a user loaded at 100 s
			// becomes obsolete at 161 s.
			get { return (Time.time - lastLoadedUserInfoTime) > UserInfoObsoleteSeconds; }
		}

		public static void AcceptAllFrendRequests()
		{
			if (MineUser == null)
				return;

			// On success this reloads friends, and OnFrendsLoaded then reloads both request lists.
			// The counter is zeroed at once, without waiting for that reload.
			GameCenterRequests.AcceptAllFrendRequests(MineUser.Id,
			                                          (sender, result) =>
			                                          {
				                                          if (CheckForError(result))
					                                          return;

				                                          LoadFrends();

				                                          MineUser.FriendRequestsCount = 0;
			                                          });
		}

		public static void AcceptFrend(int frendId)
		{
			if (MineUser == null)
				return;

			GameCenterRequests.AcceptFrendsRequest(MineUser.Id,
			                                       frendId,
			                                       (sender, result) =>
			                                       {
				                                       if (CheckForError(result))
					                                       return;

				                                       // FriendRequestsCount is left untouched here. It is
				                                       // refreshed when the chained LoadFrendRequests reply
				                                       // sets it to the reloaded list's size.
				                                       LoadFrends();
			                                       });
		}
		public static void AddToFrends(int userId, string message)
		{
			if (MineUser == null)
				return;

			// OnAddToFrendsSent refreshes only the outgoing request list on success.
			GameCenterRequests.SendAddToFrendsRequest(MineUser.Id, userId, message, OnAddToFrendsSent);
		}

		public static void CheckForNewPrivateMessages(int fromUserId, Action<List<Message>> messagesReceived)
		{
			// This poll is skipped without a user, while GameCenterRequests reports loading, or
			// before the interval has elapsed. For example, with lastChecked at 0 and an interval
			// of 7, nothing happens until Time.time exceeds 7.
			if (MineUser == null || 
			    IsLoading || 
			    ((Time.time - lastCheckedForPrivateMessagesTime) <= timeToCheckForNewPrivateMessages))
				return;

			// The increment happens before the reply, so a poll that returns no messages leaves
			// the next wait one second longer.
			timeToCheckForNewPrivateMessages++;
			
			GameCenterRequests.GetMessages(MineUser.Id,
			                               fromUserId,
			                               (sender, result) =>
			                               {
				                               // The timestamp is taken when the reply arrives,
				                               // even if the reply is an error.
				                               lastCheckedForPrivateMessagesTime = Time.time;

				                               var messages = Message.ParseList(result);

				                               if (!messages.HasError())
				                               {
					                               if (messages.Count > 0)
					                               {
						                               // The counts are added to the existing unread
						                               // totals, not assigned. For example, 5 messages with
						                               // 2 commands add 2 to the commands count and 3 to
						                               // the messages count.
						                               int unreadCommandsCount = messages.Count(message => message.MessageType == MessageType.Command);
						                               int unreadMessagesCount = messages.Count - unreadCommandsCount;

						                               MineUser.UnreadCommandsCount += unreadCommandsCount;
						                               MineUser.UnreadMessagesCount += unreadMessagesCount;

						                               timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;

						                               // The callback only fires when at least one message
						                               // came back.
						                               if (messagesReceived != null)
							                               messagesReceived(messages);
					                               }
				                               }
				                               else
					                               OnRequestError(messages.GetError());
			                               });
		}

		public static void DeleteAllSentUserCommands(Action onCommandsDeleted)
		{
			if (MineUser == null)
				return;
			
			GameCenterRequests.DeleteAllSentUserCommands(MineUser.Id,
			                                             (sender, result) =>
			                                             {
				                                             // The callback runs only when the reply carries no
				                                             // error.
				                                             if (!CheckForError(result) && (onCommandsDeleted != null))
					                                             onCommandsDeleted();
			                                             });
		}

		public static User GetFrend(int userId)
		{
			// Returns null when friends have not loaded yet or when the id is not among them.
			return Frends != null ? Frends.FirstOrDefault(user => user.Id == userId) : null;
		}

		public static void Initialize()
		{
			// The device id identifies the user. OnUserLoaded then stores MineUser and starts the
			// friend loads.
			GameCenterRequests.GetUser(DeviceUniqueIdentifier, OnUserLoaded);
		}

		public static bool IsFrendOfMine(int userId)
		{
			if (MineUser == null || Frends == null)
				return false;

			return Frends.FirstOrDefault(u => u.Id == userId) != null;
		}

		public static bool IsFrendRequestSent(int userId)
		{
			if (MineUser == null || MineFrendsRequests == null || FrendsRequests == null)
				return false;

			// True if the id appears in either the incoming or the outgoing request list. Both
			// lists must be loaded, otherwise the result is false.
			return FrendsRequests.FirstOrDefault(u => u.Id == userId) != null ||
				   MineFrendsRequests.FirstOrDefault(u => u.Id == userId) != null;
		}

		public static bool IsFrendRequestSentToMe(int userId)
		{
			if (MineUser == null || FrendsRequests == null)
				return false;

			return FrendsRequests.FirstOrDefault(u => u.Id == userId) != null;
		}

		public static void LoadFrends()
		{
			if (MineUser == null)
				return;

			// Loads only accepted friends. On success OnFrendsLoaded chains loads of the incoming
			// and outgoing request lists.
			GameCenterRequests.GetFrends(MineUser.Id,
			                             RequestStatus.Accepted,
			                             OnFrendsLoaded);
		}

		public static void LoadPrivateMessages()
		{
			if (MineUser == null)
				return;
			
			// Unlike polling, the result replaces UserMessages and sets the unread counters to
			// absolute values.
			timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;

			GameCenterRequests.GetMessages(MineUser.Id, OnPrivateMessagesLoaded);
		}

		public static void MarkMessagesAsDelivered(List<Message> messages)
		{
			if (MineUser == null)
				return;

			// Ids are joined in invariant culture, so ids 12 and 40 become "12,40".
			string messageIds = string.Join(",", messages.Select(message => message.Id.ToString(CultureInfo.InvariantCulture)).ToArray());
			int commandsCount = messages.Count(message => message.MessageType == MessageType.Command);
			int messagesCount = messages.Count - commandsCount;

			// The caller's list is emptied immediately, before the request completes. The counts
			// above must therefore be captured first.
			messages.Clear();

			GameCenterRequests.MarkMessagesAsDelivered(MineUser.Id,
			                                           messageIds,
			                                           (sender, result) =>
			                                           {
				                                           // The unread counters drop whatever the reply says
				                                           // and are clamped at zero. The reply is
				                                           // error-checked only afterwards, in
				                                           // OnMessagesMarkedAsDelivered.
				                                           MineUser.UnreadCommandsCount -= commandsCount;

				                                           if (MineUser.UnreadCommandsCount < 0)
					                                           MineUser.UnreadCommandsCount = 0;

				                                           MineUser.UnreadMessagesCount -= messagesCount;

				                                           if (MineUser.UnreadMessagesCount < 0)
					                                           MineUser.UnreadMessagesCount = 0;

				                                           OnMessagesMarkedAsDelivered(sender, result);
			                                           });
		}
		public static void RejectAllFrendRequests()
		{
			if (MineUser == null)
				return;

			// On success only the incoming request list is reloaded, and the counter is zeroed
			// locally.
			GameCenterRequests.RejectAllFrendRequests(MineUser.Id,
			                                          (sender, result) =>
			                                          {
				                                          if (CheckForError(result))
					                                          return;

				                                          LoadFrendRequests();

				                                          MineUser.FriendRequestsCount = 0;
			                                          });
		}
		
		public static void RejectFrend(int frendId)
		{
			if (MineUser == null)
				return;

			GameCenterRequests.RejectFrendsRequest(MineUser.Id,
			                                       frendId,
			                                       (sender, result) =>
			                                       {
				                                       if (CheckForError(result))
					                                       return;

				                                       LoadFrendRequests();

				                                       // This local decrement can later be overwritten when
				                                       // OnFrendRequestsLoaded sets the count to the
				                                       // reloaded list's size.
				                                       MineUser.FriendRequestsCount--;
			                                       });
		}

		public static void RemoveFrend(int frendId)
		{
			if (MineUser == null)
				return;

			// On success OnFrendRemoved reloads the friend list.
			GameCenterRequests.RemoveFromFrends(MineUser.Id, frendId, OnFrendRemoved);
		}

		/// <summary>
		/// Works without a user. The results are filtered to drop the own id, which falls back to 0
		/// when MineUser is null.
		/// </summary>
		public static void SearchUsers(string text, Action<List<User>> usersLoadedHandler)
		{
			GameCenterRequests.SearchUsersBySomeText(text,
			                                         (sender, result) =>
			                                         {
				                                         var users = User.ParseList(result);

				                                         if (!users.HasError())
				                                         {
					                                         if (usersLoadedHandler != null)
					                                         {
						                                         int mineUserId = MineUser != null ? MineUser.Id : 0;

						                                         usersLoadedHandler(users.Where(u => u.Id != mineUserId).ToList());
					                                         }
				                                         }
				                                         else
					                                         OnRequestError(users.GetError());
			                                         });
		}

		public static void SendCommand(int userId, GameCenterCommand command, string text)
		{
			if (MineUser == null)
				return;

			// The command's enum name is sent as the title, with type Command. OnMessageSent
			// resets the polling interval.
			GameCenterRequests.SendMessage(MineUser.Id,
			                               userId,
			                               command.ToString(),
			                               text,
			                               MessageType.Command,
			                               OnMessageSent);
		}

		public static void SendCommand(IEnumerable<int> users, GameCenterCommand command, string text)
		{
			if (MineUser == null)
				return;

			// Recipient ids are joined in invariant culture, so 3, 5 and 9 become "3,5,9".
			string usersString = string.Join(",", users.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToArray());

			GameCenterRequests.SendMessages(MineUser.Id,
			                                usersString,
			                                command.ToString(),
			                                text,
			                                MessageType.Command,
			                                OnMessageSent);
		}

		public static void SendMessage(Message message)
		{
			if (MineUser == null)
				return;

			if (message == null)
				return;

			// The sender comes from the message itself, not from MineUser.Id. MineUser only acts
			// as a guard here.
			GameCenterRequests.SendMessage(message.SentUserId,
			                               message.ToUserId,
			                               message.Title,
			                               message.Text,
			                               MessageType.Text,
			                               OnMessageSent);
		}

		public static void UpdateMineUserInfo(bool updateFrends = true)
		{
			if (MineUser == null)
				return;

			// The default of true always refetches the user and friends. With false, the user is
			// refetched only once the info is older than 60 seconds.
			if (IsUserInfoObsolete || updateFrends)
			{
				GameCenterRequests.GetUser(DeviceUniqueIdentifier, OnUserLoaded);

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
			// An empty or non-object result parses as error-free, so it counts as success.
			var response = JsonBase.Parse(result);

			if (!response.HasError)
				return false;

			OnRequestError(response.Error);

			return true;
		}

		private static void LoadFrendRequests()
		{
			if (MineUser == null)
				return;

			GameCenterRequests.GetFrendRequests(MineUser.Id, OnFrendRequestsLoaded);
		}

		private static void LoadMineFrendRequests()
		{
			if (MineUser == null)
				return;

			GameCenterRequests.GetFrends(MineUser.Id, RequestStatus.Sent, OnMineFrendRequestsLoaded);
		}

		private static void OnAddToFrendsSent(WwwRequest sender, string result)
		{
			if (CheckForError(result))
				return;
			
			// Reloads sent requests so IsFrendRequestSent sees the new one.
			LoadMineFrendRequests();
		}

		private static void OnFrendRemoved(WwwRequest sender, string result)
		{
			if (CheckForError(result))
				return;

			LoadFrends();
		}

		private static void OnFrendRequestsLoaded(WwwRequest sender, string result)
		{
			var requests = User.ParseList(result);

			if (!requests.HasError())
			{
				FrendsRequests = requests;

				// The server-side count is replaced by the size of the list actually received.
				MineUser.FriendRequestsCount = FrendsRequests.Count;
			}
			else
				OnRequestError(requests.GetError());
		}

		private static void OnFrendsLoaded(WwwRequest sender, string result)
		{
			var frends = User.ParseList(result);

			if (!frends.HasError())
			{
				// Both request lists reload only after the friends list parses successfully.
				Frends = frends;

				LoadFrendRequests();
				LoadMineFrendRequests();
			}
			else
				OnRequestError(frends.GetError());
		}

		private static void OnMessageSent(WwwRequest sender, string result)
		{
			if (CheckForError(result))
				return;

			// After sending, the next poll waits the starting seven seconds again.
			timeToCheckForNewPrivateMessages = StartCheckForNewMessagesInterval;
		}

		private static void OnMessagesMarkedAsDelivered(WwwRequest sender, string result)
		{
			// The result is ignored; this only routes any error to RequestError.
			CheckForError(result);
		}

		private static void OnMineFrendRequestsLoaded(WwwRequest sender, string result)
		{
			var requests = User.ParseList(result);

			if (!requests.HasError())
				MineFrendsRequests = requests;
			else
				OnRequestError(requests.GetError());
		}

		private static void OnPrivateMessagesLoaded(WwwRequest sender, string result)
		{
			var messages = Message.ParseList(result);

			if (!messages.HasError())
			{
				UserMessages = messages;

				int commandsCount = messages.Count(message => message.MessageType == MessageType.Command);
				int messagesCount = messages.Count - commandsCount;

				MineUser.UnreadMessagesCount = messagesCount;
				MineUser.UnreadCommandsCount = commandsCount;
			}
			else
				OnRequestError(messages.GetError());

			// The timestamp is updated on both success and error, so CheckForNewPrivateMessages
			// waits a full interval afterwards.
			lastCheckedForPrivateMessagesTime = Time.time;
		}

		private static void OnRequestError(string error)
		{
			RequestError(error);
		}

		private static void OnUserLoaded(WwwRequest sender, string result)
		{
			var user = User.Parse(result);

			// On failure the cached MineUser is kept.
			if (!user.HasError)
			{
				MineUser = user;

				lastLoadedUserInfoTime = Time.time;

				// Friends are loaded here only the first time, because UpdateMineUserInfo reloads
				// them explicitly.
				if (Frends == null)
					LoadFrends();

				if (MineUser.FriendRequestsCount > 0)
				{
					// Requests are reloaded when the cache is missing or its size differs from the
					// server count. For example, a count of 3 against 2 cached triggers a reload.
					if ((FrendsRequests == null) || (FrendsRequests.Count != MineUser.FriendRequestsCount))
						LoadFrendRequests();
				}
			}
			else
				OnRequestError(user.Error);
		}
	}
}
