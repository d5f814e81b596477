namespace Assets.Scripts.MManager
{
    /// <summary>
    /// A mission's settings: the player's lives.
    /// </summary>
    [System.Serializable]
    public class MSettings
    {
        public int lives;
    }
}
