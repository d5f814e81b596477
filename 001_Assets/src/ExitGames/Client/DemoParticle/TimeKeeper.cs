namespace ExitGames.Client.DemoParticle
{
    /// <summary>
    /// Utility class to help executing commands regularly, without the use of a timer.
    /// </summary>
    public class TimeKeeper
    {
        private bool shouldExecute = false;
        /// <summary>
        /// Set at construction, so ShouldExecute first turns true once Interval ms have passed.
        /// </summary>
        private int lastExecutionTime = System.Environment.TickCount;


        public TimeKeeper(int interval)
        {
            this.IsEnabled = true;
            this.Interval = interval;
        }


        /// <summary>Interval in milliseconds. If 1000, the command to keep time for runs in intervals of 1 second.</summary>
        public int Interval { get; set; }

        /// <summary>You can pause the execution of this instance by setting it to false.</summary>
        public bool IsEnabled { get; set; }

        /// <summary>Read this, after updating time keeper to check if an action should be executed.</summary>
        public bool ShouldExecute
        {
            // True if forced by the setter, or if more than Interval ms have passed since the last
            // Reset. It stays true until Reset. IsEnabled false overrides both. In unchecked int
            // arithmetic the difference stays right when TickCount wraps.
            get { return this.IsEnabled && (this.shouldExecute || System.Environment.TickCount - this.lastExecutionTime > this.Interval); }
            set { this.shouldExecute = value; }
        }

        /// <summary>Resets the timer.</summary>
        public void Reset()
        {
            this.shouldExecute = false;
            this.lastExecutionTime = System.Environment.TickCount;
        }
    }
}
