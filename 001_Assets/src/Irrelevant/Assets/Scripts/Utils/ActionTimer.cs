namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Counts the time that Tick is given: Tick answers true once Interval has passed, until
    /// ResetTimer starts the count again (indicator refreshes, weapon fire rates).
    /// </summary>
    public class ActionTimer
    {
        private float elapsed;

        public ActionTimer(float interval)
        {
            Interval = interval;
        }

        public float Interval { get; private set; }

        public bool Tick(float deltaTime)
        {
            elapsed += deltaTime;
            return elapsed >= Interval;
        }

        public void ResetTimer()
        {
            elapsed = 0f;
        }
    }
}
