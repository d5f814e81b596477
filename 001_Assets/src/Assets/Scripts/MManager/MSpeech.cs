namespace Assets.Scripts.MManager
{
    /// <summary>
    /// One line of a mission dialog; lines of one group are shown one after another.
    /// </summary>
    [System.Serializable]
    public class MSpeech
    {
        public string _speaker;
        public string _speech;
        public int _group;
    }
}
