using System;

namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Runs an action once every interval of the time that Tick is given (NetworkManager's
    /// re-sending of purchases that waited offline: every 60 and 80 seconds).
    /// </summary>
    public class ActionTimer<T>
    {
        private readonly Action<T> action;
        private readonly float interval;
        private float elapsed;

        public ActionTimer(Action<T> action, float interval)
        {
            this.action = action;
            this.interval = interval;
        }

        /// <summary>
        /// Adds deltaTime; once a whole interval has passed, starts counting again and runs the action with argument.
        /// </summary>
        public void Tick(T argument, float deltaTime)
        {
            elapsed += deltaTime;
            if (elapsed >= interval)
            {
                elapsed = 0f;
                action(argument);
            }
        }
    }
}
