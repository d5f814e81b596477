namespace Assets.Scripts.MManager
{
    /// <summary>
    /// One unit of a scripted mission: its type and its side (_fraction, a Team as int).
    /// </summary>
    [System.Serializable]
    public class MActor
    {
        public MReference.ActorType _type;

        public int _fraction;
    }
}
