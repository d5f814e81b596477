namespace Irrelevant.Assets.Scripts.Utils.Network
{
    /// <summary>
    /// A multiplayer server (a Photon room) as the menus show and create it; a room's settings are
    /// its custom properties: n name, m map, gtm game time, rs round stake, oe owner's experience,
    /// gtp game type.
    /// </summary>
    public class ServerInformation
    {
        public ServerInformation()
        {
        }

        public ServerInformation(RoomInfo roomInfo)
        {
            RoomName = roomInfo.name;
            Name = roomInfo.GetAttribute<string>("n");
            Map = (Level)roomInfo.GetAttribute<int>("m");
            GameTime = roomInfo.GetAttribute<int>("gtm");
            RoundStake = roomInfo.GetAttribute<int>("rs");
            OwnerExperience = roomInfo.GetAttribute<int>("oe");
            GameType = roomInfo.GetAttribute<GameType>("gtp");
            MaxConnections = roomInfo.maxPlayers - 1;
        }

        public string Name { get; set; }

        public string RoomName { get; set; }

        public Level Map { get; set; }

        public GameType GameType { get; set; }

        public int RoundStake { get; set; }

        /// <summary>
        /// Players besides the owner.
        /// </summary>
        public int MaxConnections { get; set; }

        public int OwnerExperience { get; set; }

        /// <summary>
        /// Length of a round, in seconds.
        /// </summary>
        public int GameTime { get; set; }
    }
}
