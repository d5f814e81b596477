namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Counts the time that Tick is given; Tick answers true once a whole interval has passed and
    /// keeps answering true until the caller starts counting again with ResetTimer.
    /// </summary>
    public class ActionTimer
    {
        private readonly float interval;
        private float elapsed;

        public ActionTimer(float interval)
        {
            this.interval = interval;
        }

        public float Interval
        {
            get { return interval; }
        }

        public bool Tick(float deltaTime)
        {
            elapsed += deltaTime;
            return elapsed >= interval;
        }

        public void ResetTimer()
        {
            elapsed = 0f;
        }
    }
}
