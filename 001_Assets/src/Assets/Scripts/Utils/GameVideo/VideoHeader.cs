namespace Assets.Scripts.Utils.GameVideo {
    /// <summary>
    /// The header of a recorded game video: the map it was played on.
    /// </summary>
    public class VideoHeader {
        public Level Map { get; set; }
    }
}
