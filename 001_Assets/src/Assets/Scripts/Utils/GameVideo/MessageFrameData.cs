namespace Assets.Scripts.Utils.GameVideo {
    /// <summary>
    /// An on-screen message kept in a replay's frame: its kind and the names it shows.
    /// </summary>
    public class MessageFrameData {
        public GuiMessageType MessageType { get; set; }

        public string[] MessageParams { get; set; }
    }
}
