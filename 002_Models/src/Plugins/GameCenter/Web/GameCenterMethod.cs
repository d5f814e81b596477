/*
 * Names the game-center web actions as relative "Controller/Action" path strings, under either the
 * User or the Message controller. The manager's request calls bear the same names as these
 * constants.
 */
namespace Plugins.GameCenter.Web
{
    /// <summary>
    /// Holds only constants, which are read through the type name.
    /// </summary>
    public class GameCenterMethod
    {
        /// <summary>
        /// User paths cover the profile, search and friendships; Message paths cover messages and
        /// commands.
        /// </summary>
        public const string AcceptAllFrendRequests = "User/AcceptAllFrendRequests";
        public const string AcceptFrendsRequest = "User/AcceptFrendsRequest";
        public const string DeleteAllSentUserCommands = "Message/DeleteAllSentUserCommands";
        public const string GetFrendRequests = "User/GetFrendRequests";
        public const string GetFrends = "User/GetFrends";
        public const string GetOrCreateUser = "User/GetOrCreateUser";
        public const string UpdateUserUniqueId = "User/UpdateUserUniqueId";
        public const string GetUser = "User/GetUser";
        public const string InitializeUser = "User/InitializeUser";
        public const string GetUserMessages = "Message/GetUserMessages";
        public const string GetUserMessagesFromCache = "Message/GetUserMessagesFromCache";
        public const string MarkMessagesAsDelivered = "Message/MarkMessagesAsDelivered";
        public const string RejectAllFrendRequests = "User/RejectAllFrendRequests";
        public const string RejectFrendsRequest = "User/RejectFrendsRequest";
        public const string RemoveFromFrends = "User/RemoveFromFrends";
        public const string SearchUsersBySomeText = "User/SearchUsersBySomeText";
        public const string SendAddToFrendsRequest = "User/SendAddToFrendsRequest";
        public const string SendMessage = "Message/SendMessage";
        public const string SendMessages = "Message/SendMessages";
    }


}
