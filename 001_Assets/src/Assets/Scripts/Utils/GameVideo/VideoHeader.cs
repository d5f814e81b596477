using System.Collections.Generic;

namespace Assets.Scripts.Utils.GameVideo {
    /// <summary>
    /// The head of a recorded game (a replay): the map, the recording's format and frame rate,
    /// and the players by their id in the game.
    /// </summary>
    public class VideoHeader {
        public Level Map { get; set; }

        public int ProtocolVersion { get; set; }

        public int Framerate { get; set; }

        public Dictionary<string, string> Players { get; set; }
    }
}
