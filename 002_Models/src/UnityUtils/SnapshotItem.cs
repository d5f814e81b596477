namespace UnityUtils
{
    /// <summary>
    /// A pilot's progress over a snapshot period, as the leaderboard's snapshot service lists it
    /// (JSON).
    /// </summary>
    public class SnapshotItem : JsonBase
    {
        public int ProfileUserId { get; set; }

        public string PilotName { get; set; }

        public double Delta { get; set; }
    }
}
