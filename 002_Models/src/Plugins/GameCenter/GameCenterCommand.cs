namespace Plugins.GameCenter
{
    /// <summary>
    /// A command sent to other players as a message of type Command; its name is the message's title.
    /// </summary>
    public enum GameCenterCommand
    {
    }
}
