using System;

namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Runs an action once every interval of the time that Tick is given (NetworkManager's
    /// re-sending of purchases that waited offline: every 60 and 80 seconds); given a number of
    /// times, it runs the action that often and no more (reconnecting to the server: 5 tries).
    /// </summary>
    public class ActionTimer<T>
    {
        private readonly Action<T> action;
        private readonly float interval;
        private float elapsed;
        private int timesLeft = -1;

        public ActionTimer(Action<T> action, float interval)
        {
            this.action = action;
            this.interval = interval;
        }

        public ActionTimer(Action<T> action, float interval, int times)
            : this(action, interval)
        {
            timesLeft = times;
        }

        /// <summary>
        /// Adds deltaTime; once a whole interval has passed, starts counting again and runs the action with argument.
        /// </summary>
        public void Tick(T argument, float deltaTime)
        {
            elapsed += deltaTime;
            if (elapsed >= interval && timesLeft != 0)
            {
                elapsed = 0f;
                if (timesLeft > 0)
                {
                    timesLeft--;
                }

                action(argument);
            }
        }
    }
}
