using UnityEngine;

namespace Assets.Scripts.World.Players
{
    /// <summary>
    /// What one player earned in a finished round, with what the results screen shows of the player.
    /// </summary>
    public class RoundResult
    {
        public float Experience { get; set; }

        public int Money { get; set; }

        public int HitCount { get; set; }

        public int DeathCount { get; set; }

        public Team Team { get; set; }

        public Rank Rank { get; set; }

        public HelicopterModelType? HelicopterModel { get; set; }

        public string UserName { get; set; }

        public int ProfileUserId { get; set; }

        public string FacebookUserId { get; set; }

        public Color UserColor { get; set; }
    }
}
