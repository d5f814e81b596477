namespace Assets.Scripts.MManager
{
    /// <summary>
    /// How an actor acts: its AI and the way it moves.
    /// </summary>
    [System.Serializable]
    public class MActorBehavior
    {
        public string _id;
        public MReference.AIType _ai;
        public MActorWay _way = new MActorWay();
    }
}
