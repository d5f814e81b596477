using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// Calls its Function every interval seconds of game time, counted by Update once a frame.
    /// </summary>
    public class MTimer
    {
        public delegate void TimeFunc();

        public TimeFunc Function;
        private float _interval;
        private float _elapsed;

        public MTimer(float interval)
        {
            _interval = interval;
        }

        public void Update()
        {
            _elapsed += Time.deltaTime;
            if (_elapsed < _interval)
                return;
            _elapsed -= _interval;
            if (Function != null)
                Function();
        }
    }
}
