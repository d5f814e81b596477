// Part of the web-services stand-in: the game center's UserService.svc (User/... and Message/...)
// over in-memory users, friend requests and messages. A refused request answers {"Error": "..."}, a
// refused list request a list of that one object, as the game's list parsers read an error. A user is
// online while he has asked for something in the last OnlineSeconds; his UserId is the account id that
// leads his description (the game sends "userId|pilots|..."), his FBUserId that account's Facebook id.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using static Services.GameServices;

namespace Services
{
    public sealed class UserService
    {
        private const string Prefix = "/UserService.svc/";
        private const int Sent = 1;
        private const int Rejected = 2;
        private const int Accepted = 3;
        private const int CommandType = 1;

        private readonly object sync = new object();
        private readonly List<Account> users = new List<Account>();
        private readonly List<Friendship> friendships = new List<Friendship>();
        private readonly List<Mail> messages = new List<Mail>();
        private readonly SignIn signIn;

        private const int OnlineSeconds = 60;

        internal UserService(SignIn signIn)
        {
            this.signIn = signIn;
        }

        /// <summary>Adds another player, as if created by another game.</summary>
        public int AddUser(string name)
        {
            lock (sync)
            {
                return Create(name, string.Empty, null).Id;
            }
        }

        internal string Answer(string path, NameValueCollection q)
        {
            if (!path.StartsWith(Prefix, StringComparison.Ordinal))
            {
                return null;
            }

            lock (sync)
            {
                switch (path.Substring(Prefix.Length))
                {
                    case "User/InitializeUser":
                        return InitializeUser(q["userName"], q["description"]);
                    case "User/GetOrCreateUser":
                        return GetOrCreateUser(q["uniqueId"], q["name"], q["description"]);
                    case "User/UpdateUserUniqueId":
                        return UpdateUserUniqueId(q["uniqueId"], q["name"]);
                    case "User/GetFrends":
                        return WithUser(q, "userId", u => Users(FriendsOf(u, Int(q["statusId"])), u), true);
                    case "User/GetFrendRequests":
                        return WithUser(q, "userId", u => Users(friendships.Where(f => f.To == u.Id && f.Status == Sent).Select(f => Find(f.From)), u), true);
                    case "User/SearchUsersBySomeText":
                        return Users(users.Where(u => u.Name.IndexOf(q["text"] ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0), null);
                    case "User/SendAddToFrendsRequest":
                        return SendAddToFrendsRequest(Int(q["askUserId"]), Int(q["requestedUserId"]));
                    case "User/AcceptFrendsRequest":
                        return Answer(Int(q["userId"]), Int(q["frendId"]), Accepted);
                    case "User/RejectFrendsRequest":
                        return Answer(Int(q["userId"]), Int(q["frendId"]), Rejected);
                    case "User/AcceptAllFrendRequests":
                        return WithUser(q, "userId", u => AnswerAll(u, Accepted));
                    case "User/RejectAllFrendRequests":
                        return WithUser(q, "userId", u => AnswerAll(u, Rejected));
                    case "User/RemoveFromFrends":
                        return RemoveFromFrends(Int(q["userId"]), Int(q["frendId"]));
                    case "Message/SendMessage":
                        return SendMessage(Int(q["fromUserId"]), new[] { Int(q["toUserId"]) }, q);
                    case "Message/SendMessages":
                        return SendMessage(Int(q["fromUserId"]), (q["toUserIdList"] ?? string.Empty).Split(',').Select(Int).ToArray(), q);
                    case "Message/GetUserMessages":
                        return WithUser(q, "userId", u => Messages(Unread(u.Id)), true);
                    case "Message/GetUserMessagesFromCache":
                        return WithUser(q, "toUserId", u => FromCache(u.Id, Int(q["fromUserId"])), true);
                    case "Message/MarkMessagesAsDelivered":
                        return WithUser(q, "userId", u => MarkAsDelivered(u, q["messageIds"]));
                    case "Message/DeleteAllSentUserCommands":
                        return WithUser(q, "userId", u => Done(messages.RemoveAll(m => m.From == u.Id && m.Type == CommandType)));
                    default:
                        return null;
                }
            }
        }

        private static string Done(int ignored = 0)
        {
            return "{}";
        }

        private Account Create(string name, string description, string uniqueId)
        {
            var user = new Account { Id = users.Count + 1, Name = name, Description = description ?? string.Empty, UniqueId = uniqueId };
            users.Add(user);
            return user;
        }

        private Account Find(int id)
        {
            return users.FirstOrDefault(u => u.Id == id);
        }

        private string WithUser(NameValueCollection q, string key, Func<Account, string> answer, bool list = false)
        {
            Account user = Find(Int(q[key]));
            if (user == null)
            {
                return list ? "[" + Error("User not found: " + q[key]) + "]" : Error("User not found: " + q[key]);
            }

            user.LastSeen = DateTime.UtcNow;
            return answer(user);
        }

        private string InitializeUser(string name, string description)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return Error("User name is empty");
            }

            Account user = users.FirstOrDefault(u => u.Name == name) ?? Create(name, description, null);
            user.LastSeen = DateTime.UtcNow;
            if (!string.IsNullOrEmpty(description))
            {
                user.Description = description;
            }

            return User(user, null);
        }

        private string GetOrCreateUser(string uniqueId, string name, string description)
        {
            if (string.IsNullOrEmpty(uniqueId) || string.IsNullOrWhiteSpace(name))
            {
                return Error("Unique id and name are required");
            }

            Account user = users.FirstOrDefault(u => u.UniqueId == uniqueId) ?? Create(name, description, uniqueId);
            user.Name = name;
            user.Description = description ?? string.Empty;
            user.LastSeen = DateTime.UtcNow;
            return User(user, null);
        }

        private string UpdateUserUniqueId(string uniqueId, string name)
        {
            Account user = users.FirstOrDefault(u => u.Name == name);
            if (user == null)
            {
                return Error("User not found: " + name);
            }

            user.UniqueId = uniqueId;
            return User(user, null);
        }

        private IEnumerable<Account> FriendsOf(Account user, int status)
        {
            if (status == Sent)
            {
                return friendships.Where(f => f.From == user.Id && f.Status == Sent).Select(f => Find(f.To));
            }

            return friendships.Where(f => f.Status == status && (f.From == user.Id || f.To == user.Id)).Select(f => Find(f.From == user.Id ? f.To : f.From));
        }

        private Friendship Between(int a, int b)
        {
            return friendships.FirstOrDefault(f => f.Status != Rejected && ((f.From == a && f.To == b) || (f.From == b && f.To == a)));
        }

        private string SendAddToFrendsRequest(int askUserId, int requestedUserId)
        {
            if (Find(askUserId) == null || Find(requestedUserId) == null)
            {
                return Error("User not found");
            }

            if (askUserId == requestedUserId)
            {
                return Error("A user cannot be his own friend");
            }

            if (Between(askUserId, requestedUserId) != null)
            {
                return Error("Already friends or requested");
            }

            friendships.RemoveAll(f => f.From == askUserId && f.To == requestedUserId);
            friendships.Add(new Friendship { From = askUserId, To = requestedUserId, Status = Sent });
            return Done();
        }

        private string Answer(int userId, int frendId, int status)
        {
            Friendship request = friendships.FirstOrDefault(f => f.From == frendId && f.To == userId && f.Status == Sent);
            if (request == null)
            {
                return Error("No friend request from user " + frendId);
            }

            request.Status = status;
            return Done();
        }

        private string AnswerAll(Account user, int status)
        {
            foreach (Friendship request in friendships.Where(f => f.To == user.Id && f.Status == Sent))
            {
                request.Status = status;
            }

            return Done();
        }

        private string RemoveFromFrends(int userId, int frendId)
        {
            int removed = friendships.RemoveAll(f => f.Status == Accepted && ((f.From == userId && f.To == frendId) || (f.From == frendId && f.To == userId)));
            return removed == 0 ? Error("Not friends: " + userId + ", " + frendId) : Done();
        }

        private string SendMessage(int fromUserId, int[] toUserIds, NameValueCollection q)
        {
            if (Find(fromUserId) == null || toUserIds.Any(id => Find(id) == null))
            {
                return Error("User not found");
            }

            foreach (int to in toUserIds)
            {
                messages.Add(new Mail
                {
                    Id = messages.Count == 0 ? 1 : messages.Max(m => m.Id) + 1,
                    From = fromUserId,
                    To = to,
                    Type = Int(q["messageType"]),
                    Title = q["title"] ?? string.Empty,
                    Text = q["message"] ?? string.Empty,
                    Created = DateTime.UtcNow
                });
            }

            return Done();
        }

        private IEnumerable<Mail> Unread(int userId)
        {
            return messages.Where(m => m.To == userId && !m.Delivered);
        }

        private string FromCache(int toUserId, int fromUserId)
        {
            List<Mail> fresh = Unread(toUserId).Where(m => m.From == fromUserId && !m.Fetched).ToList();
            fresh.ForEach(m => m.Fetched = true);
            return Messages(fresh);
        }

        private string MarkAsDelivered(Account user, string messageIds)
        {
            List<int> ids = (messageIds ?? string.Empty).Split(',').Select(Int).ToList();
            List<Mail> marked = messages.Where(m => ids.Contains(m.Id)).ToList();
            if (marked.Count != ids.Count || marked.Any(m => m.To != user.Id))
            {
                return Error("Messages not found for user " + user.Id + ": " + messageIds);
            }

            marked.ForEach(m => m.Delivered = true);
            return Done();
        }

        private string User(Account user, Account viewer)
        {
            return JsonSerializer.Serialize(Fields(user, viewer));
        }

        private string Users(IEnumerable<Account> list, Account viewer)
        {
            return JsonSerializer.Serialize(list.Select(u => Fields(u, viewer)).ToList());
        }

        private Dictionary<string, object> Fields(Account user, Account viewer)
        {
            Friendship link = viewer == null ? null : Between(user.Id, viewer.Id);
            int userId = Int(user.Description.Split('|')[0]);
            return new Dictionary<string, object>
            {
                { "Id", user.Id },
                { "Name", user.Name },
                { "Description", user.Description },
                { "IsOnline", (DateTime.UtcNow - user.LastSeen).TotalSeconds < OnlineSeconds },
                { "RequestStatus", link == null ? 0 : link.Status },
                { "UnreadMessagesCount", Unread(user.Id).Count(m => m.Type != CommandType) },
                { "UnreadCommandsCount", Unread(user.Id).Count(m => m.Type == CommandType) },
                { "FriendRequestsCount", friendships.Count(f => f.To == user.Id && f.Status == Sent) },
                { "FBUserId", signIn.FacebookIdOf(userId) },
                { "UserId", userId },
                { "Error", string.Empty }
            };
        }

        private static string Messages(IEnumerable<Mail> list)
        {
            return JsonSerializer.Serialize(list.Select(m => new Dictionary<string, object>
            {
                { "Id", m.Id },
                { "SentUserId", m.From },
                { "ToUserId", m.To },
                { "MessageType", m.Type },
                { "Title", m.Title },
                { "Text", m.Text },
                { "CreatedDate", m.Created.ToString("s", CultureInfo.InvariantCulture) },
                { "Error", string.Empty }
            }).ToList());
        }

        private sealed class Account
        {
            public int Id;
            public string Name;
            public string Description;
            public string UniqueId;
            public DateTime LastSeen;
        }

        private sealed class Friendship
        {
            public int From;
            public int To;
            public int Status;
        }

        private sealed class Mail
        {
            public int Id;
            public int From;
            public int To;
            public int Type;
            public string Title;
            public string Text;
            public DateTime Created;
            public bool Delivered;
            public bool Fetched;
        }
    }
}
