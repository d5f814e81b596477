using UnityEngine;

namespace Assets.Scripts.World.Players
{
    /// <summary>
    /// One player's line of the round's rating table.
    /// </summary>
    public class RatingRecord
    {
        public float Rating { get; set; }

        public int HitCount { get; set; }

        public int DeathCount { get; set; }

        /// <summary>
        /// False while the player is away from the round; the rating then loses a penalty.
        /// </summary>
        public bool IsAvailable { get; set; }

        /// <summary>
        /// Where the player's helicopter was last seen (PlayersRating.SetLastPosition).
        /// </summary>
        public Vector3 LastPosition { get; set; }
    }
}
