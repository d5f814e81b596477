namespace Irrelevant.Assets.Scripts.Utils.Network
{
    /// <summary>
    /// A multiplayer game server as the menus create and list it: its name, map, rules, stake and
    /// size, and the room that holds it.
    /// </summary>
    public class ServerInformation
    {
        public string Name { get; set; }

        public Level Map { get; set; }

        public GameType GameType { get; set; }

        public int RoundStake { get; set; }

        public int MaxConnections { get; set; }

        public int OwnerExperience { get; set; }

        /// <summary>
        /// Length of a round, in seconds.
        /// </summary>
        public int GameTime { get; set; }

        public string RoomName { get; set; }
    }
}
