/*
 * Groups seven string constants, each an uppercase status word, so callers can use a named
 * constant in place of repeating the literal text.
 */
namespace Assets.Scripts.Utils.Network
{
    public class NetworkCommands
    {
        public const string Success = "SUCCESS";
        public const string NeedUpdate = "UPDATEPATH";
        public const string NeedRestore = "NEEDTORESTORE";
        public const string GotNews = "NEWS";
        public const string NeedSetPrices = "PRICES";
        public const string Blocked = "BLOCKED";
        public const string ChatBlocked = "CHATBLOCKED";
    }
}
