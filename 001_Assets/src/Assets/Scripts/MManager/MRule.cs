namespace Assets.Scripts.MManager
{
    /// <summary>
    /// A named value a task reads, e.g. the seconds a DEFEND task lasts.
    /// </summary>
    [System.Serializable]
    public class MRule
    {
        public string _name;
        public MReference.RuleType _type;
        public float _value;
    }
}
