/*
 * Builds GET URLs for a remote user service that covers friends, messages and user records, and
 * queues them through WebRequestManager. Each public method forms a path from the server, a method
 * name and a secure token computed from that method's argument values. It then appends those
 * values as query parameters and passes the URL to StartRequest. StartRequest counts the requests
 * in flight and keeps IsLoading true until the count falls back to zero, then forwards the raw
 * result to the caller's handler. Results arrive only through that handler; the methods themselves
 * return nothing.
 */
namespace Plugins.GameCenter
{
    using GameCenterUtils.Models;
    using Plugins.LorroBexCenter.Web;
    using Plugins.GameCenter.Web;
    using System;
    using UnityUtils.Secure;

    public static class GameCenterRequests
    {
        /// <summary>
        /// Passed to WebRequestManager as the timeout for every request that StartRequest queues.
        /// </summary>
        internal const int RequestTimeoutSeconds = 60;
        internal const string Server = "https://api.example/UserService.svc";
        /// <summary>
        /// Number of requests started but not yet completed, shared by all methods and changed only
        /// in StartRequest and its completion callback.
        /// </summary>
        private static int loadingsCount;

        public static void AcceptAllFrendRequests(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userId={1}", GetPathWithSecureToken(GameCenterMethod.AcceptAllFrendRequests, new object[] { userId }), userId), endWebRequestHandler);
        }

        public static void AcceptFrendsRequest(int userId, int frendId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userId={1}&frendId={2}", GetPathWithSecureToken(GameCenterMethod.AcceptFrendsRequest, new object[] { userId, frendId }), userId, frendId), endWebRequestHandler);
        }

        public static void DeleteAllSentUserCommands(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userId={1}", GetPathWithSecureToken(GameCenterMethod.DeleteAllSentUserCommands, new object[] { userId }), userId), endWebRequestHandler);
        }

        public static void GetFrendRequests(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userId={1}", GetPathWithSecureToken(GameCenterMethod.GetFrendRequests, new object[] { userId }), userId), endWebRequestHandler);
        }

        public static void GetFrends(int userId, RequestStatus statusId, EndWwwRequestHandler endWebRequestHandler)
        {
            // The token receives the RequestStatus value itself, while the query sends its integer
            // value, so a status with underlying value 2 appears as statusId=2.
            StartRequest(string.Format("{0}&userId={1}&statusId={2}", GetPathWithSecureToken(GameCenterMethod.GetFrends, new object[] { userId, statusId }), userId, (int) statusId), endWebRequestHandler);
        }

        public static void GetMessages(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userId={1}", GetPathWithSecureToken(GameCenterMethod.GetUserMessages, new object[] { userId }), userId), endWebRequestHandler);
        }

        public static void GetMessages(int toUserId, int fromUserId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&toUserId={1}&fromUserId={2}", GetPathWithSecureToken(GameCenterMethod.GetUserMessagesFromCache, new object[] { toUserId, fromUserId }), toUserId, fromUserId), endWebRequestHandler);
        }

        /// <summary>
        /// Marked obsolete with error set, so any call to it fails to compile; the attribute names
        /// InitializeUser as the replacement.
        /// </summary>
        [Obsolete("Use method InitializeUser with userName instead of deviceId", true)]
        public static void GetUser(string deviceUniqueId, string description, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&deviceUniqueId={1}&description={2}", GetPathWithSecureToken(GameCenterMethod.GetUser, new object[] { deviceUniqueId }), deviceUniqueId, description), endWebRequestHandler);
        }

        public static void InitializeUser(string userName, string description, EndWwwRequestHandler endWebRequestHandler)
        {
            // Name and description are escaped for the query, but the token is computed from the
            // unescaped strings, so a name such as "a b" is tokenized as "a b" and sent as
            // "a%20b".
            StartRequest(string.Format("{0}&userName={1}&description={2}", GetPathWithSecureToken(GameCenterMethod.InitializeUser, new object[] { userName, description }), Uri.EscapeDataString(userName), Uri.EscapeDataString(description)), endWebRequestHandler);
        }

        public static void MarkMessagesAsDelivered(int userId, string messageIds, EndWwwRequestHandler endWebRequestHandler)
        {
            // A null or empty id list sends no request, and the handler is never invoked, so a
            // caller waiting on the handler gets no completion.
            if (!string.IsNullOrEmpty(messageIds))
            {
                StartRequest(string.Format("{0}&userId={1}&messageIds={2}", GetPathWithSecureToken(GameCenterMethod.MarkMessagesAsDelivered, new object[] { userId, messageIds }), userId, Uri.EscapeDataString(messageIds)), endWebRequestHandler);
            }
        }

        public static void RejectAllFrendRequests(int userId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userId={1}", GetPathWithSecureToken(GameCenterMethod.RejectAllFrendRequests, new object[] { userId }), userId), endWebRequestHandler);
        }

        public static void RejectFrendsRequest(int userId, int frendId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userId={1}&frendId={2}", GetPathWithSecureToken(GameCenterMethod.RejectFrendsRequest, new object[] { userId, frendId }), userId, frendId), endWebRequestHandler);
        }

        public static void RemoveFromFrends(int userId, int frendId, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&userId={1}&frendId={2}", GetPathWithSecureToken(GameCenterMethod.RemoveFromFrends, new object[] { userId, frendId }), userId, frendId), endWebRequestHandler);
        }

        public static void SearchUsersBySomeText(string text, EndWwwRequestHandler endWebRequestHandler)
        {
            // The search text is escaped as a whole, so spaces and ampersands in it stay inside
            // the text parameter.
            StartRequest(string.Format("{0}&text={1}", GetPathWithSecureToken(GameCenterMethod.SearchUsersBySomeText, new object[] { text }), Uri.EscapeDataString(text)), endWebRequestHandler);
        }

        public static void SendAddToFrendsRequest(int askUserId, int requestedUserId, string message, EndWwwRequestHandler endWebRequestHandler)
        {
            // The message is escaped but the two ids are sent as plain integers; four format
            // arguments are passed as an explicit object array.
            StartRequest(string.Format("{0}&askUserId={1}&requestedUserId={2}&message={3}", new object[] { GetPathWithSecureToken(GameCenterMethod.SendAddToFrendsRequest, new object[] { askUserId, requestedUserId, message }), askUserId, requestedUserId, Uri.EscapeDataString(message) }), endWebRequestHandler);
        }

        public static void SendMessage(int fromUserId, int toUserId, string title, string message, MessageType messageType, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(string.Format("{0}&fromUserId={1}&toUserId={2}&title={3}&message={4}&messageType={5}", new object[] { GetPathWithSecureToken(GameCenterMethod.SendMessage, new object[] { fromUserId, toUserId, title, message, messageType }), fromUserId, toUserId, Uri.EscapeDataString(title), Uri.EscapeDataString(message), (int) messageType }), endWebRequestHandler);
        }

        public static void SendMessages(int fromUserId, string toUserIds, string title, string message, MessageType messageType, EndWwwRequestHandler endWebRequestHandler)
        {
            // As with MarkMessagesAsDelivered, an empty recipient list skips the request entirely
            // and never calls the handler.
            if (!string.IsNullOrEmpty(toUserIds))
            {
                // toUserIds is sent under the query name toUserIdList and escaped as one string,
                // so any separators inside it are percent-encoded.
                StartRequest(string.Format("{0}&fromUserId={1}&toUserIdList={2}&title={3}&message={4}&messageType={5}", new object[] { GetPathWithSecureToken(GameCenterMethod.SendMessages, new object[] { fromUserId, toUserIds, title, message, messageType }), fromUserId, Uri.EscapeDataString(toUserIds), Uri.EscapeDataString(title), Uri.EscapeDataString(message), (int) messageType }), endWebRequestHandler);
            }
        }

        public static void UpdateOrCreateUser(string uniqueId, string name, string description, EndWwwRequestHandler endWebRequestHandler)
        {
            // Calls the GetOrCreateUser service method; uniqueId goes into the query as given,
            // while name and description are escaped.
            StartRequest(string.Format("{0}&uniqueId={1}&name={2}&description={3}", new object[] { GetPathWithSecureToken(GameCenterMethod.GetOrCreateUser, new object[] { uniqueId, name, description }), uniqueId, Uri.EscapeDataString(name), Uri.EscapeDataString(description) }), endWebRequestHandler);
        }

        public static void UpdateUserUniqueId(string profileGameCenterUserName, string deviceUniqueIdentifier, EndWwwRequestHandler endWebRequestHandler)
        {
            // The token takes the device identifier first and the user name second, matching the
            // uniqueId-then-name order of the query.
            StartRequest(string.Format("{0}&uniqueId={1}&name={2}", GetPathWithSecureToken(GameCenterMethod.UpdateUserUniqueId, new object[] { deviceUniqueIdentifier, profileGameCenterUserName }), deviceUniqueIdentifier, Uri.EscapeDataString(profileGameCenterUserName)), endWebRequestHandler);
        }

        /// <summary>
        /// Returns server/method?secureToken=token; callers append their further parameters with
        /// '&amp;' because the '?' is already present. Token generation is left to SecureUtils,
        /// which receives the argument values boxed in an object array.
        /// </summary>
        private static string GetPathWithSecureToken(string methodName, params object[] parameters)
        {
            return string.Format("{0}/{1}?secureToken={2}", Server, methodName, SecureUtils.GenerateSecureToken(parameters));
        }

        private static void StartRequest(string url, EndWwwRequestHandler endWebRequestHandler)
        {
            // IsLoading is raised on every start, even while other requests are still running.
            IsLoading = true;
            loadingsCount++;
            WebRequestManager.AddWebRequest(url, RequestTimeoutSeconds, delegate (WwwRequest sender, string result)
            {
                // Example: starting two requests gives a count of 2; the first completion leaves
                // 1, so IsLoading stays true; the second brings the count to 0 and clears
                // IsLoading.
                loadingsCount--;
                if (loadingsCount <= 0)
                {
                    // Clamps the count so an extra completion cannot drive it negative and leave
                    // later requests miscounted.
                    loadingsCount = 0;
                    IsLoading = false;
                }
                // The handler runs after the counter update, so on the last completion it already
                // sees IsLoading as false. A null handler is allowed when the caller ignores the
                // result.
                if (endWebRequestHandler != null)
                    endWebRequestHandler(sender, result);
            });
        }

        /// <summary>
        /// True from any StartRequest until the in-flight count returns to zero; only StartRequest
        /// and its callback set it.
        /// </summary>
        public static bool IsLoading { get; private set; }
    }
    
    
}
