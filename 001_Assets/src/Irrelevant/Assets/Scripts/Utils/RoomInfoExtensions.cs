namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Reads a room's custom properties (the short keys the game publishes: "m" map, "tp" server
    /// type, "sgt" start time, ...).
    /// </summary>
    public static class RoomInfoExtensions
    {
        /// <summary>
        /// The property's value, or the default of T when the room does not have it.
        /// </summary>
        public static T GetAttribute<T>(this RoomInfo roomInfo, string key)
        {
            object value;
            if (!roomInfo.customProperties.TryGetValue(key, out value) || value == null)
            {
                return default(T);
            }

            return (T)value;
        }
    }
}
