namespace Assets.Scripts.MManager
{
    /// <summary>
    /// The routes a behaviour follows, in which direction, how, and the times to start each.
    /// </summary>
    [System.Serializable]
    public class MActorWay
    {
        public string[] _route_names;
        public MReference.MoveDirection _direction;
        public float[] _times;
        public MReference.MoveType _movement;
    }
}
