using System;

namespace Assets.Scripts.World.Players
{
    /// <summary>
    /// A helicopter hit by an opponent's helicopter.
    /// </summary>
    public class UserHitEventArgs : EventArgs
    {
        public Helicopter Helicopter { get; set; }

        public Helicopter OpponentHelicopter { get; set; }
    }
}
