using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// The mission's health pool: MAX (percent) is shared out among the tasks; INIT fills the pool,
    /// TakeHP takes a share from what is left. Also the mission's numbers that hang on the player
    /// and the chosen difficulty (how far and how hard its turrets shoot), and the ground under a
    /// point (a ray down on the ground's layers).
    /// </summary>
    public static class MCalculator
    {
        public const float MAX = 100f;

        private static float _left;

        public static void INIT()
        {
            _left = MAX;
        }

        public static float TakeHP(float hp)
        {
            if (hp > _left)
                hp = _left;
            _left -= hp;
            return hp;
        }
    
        /// <summary>
        /// The chosen complexity as a factor: 0.5 easy, 1 normal, 1.5 hard.
        /// </summary>
        public static float Difficulty()
        {
            switch (MMissionManager.difficulty)
            {
                case ComplexityDegree.Easy:
                    return 0.5f;
                case ComplexityDegree.Hard:
                    return 1.5f;
                default:
                    return 1f;
            }
        }

        /// <summary>
        /// The player's own helicopter's weapons, which the mission's turrets match.
        /// </summary>
        public static HelicopterInfo player_info
        {
            get { return Helicopter.MineHelicopter != null ? Helicopter.MineHelicopter.HelicopterInfo : null; }
        }

        public static int GetBulletDamage()
        {
            return player_info.BulletDamage;
        }

        public static int GetRocketDamage()
        {
            return player_info.RocketDamage;
        }

        /// <summary>
        /// Where a ray down from above the point meets the ground; the point itself when it meets
        /// none.
        /// </summary>
        public static Vector3 RaycastToGround(Vector3 position)
        {
            RaycastHit hit;
            if (Physics.Raycast(position + Vector3.up * GroundRayHeight, Vector3.down, out hit, GroundRayLength, GroundLayers))
                return hit.point;
            return position;
        }

        /// <summary>
        /// The ground's normal under the point; straight up when the ray meets no ground.
        /// </summary>
        public static Vector3 RaycastToGroundNormal(Vector3 position)
        {
            RaycastHit hit;
            if (Physics.Raycast(position + Vector3.up * GroundRayHeight, Vector3.down, out hit, GroundRayLength, GroundLayers))
                return hit.normal;
            return Vector3.up;
        }

        /// <summary>
        /// Stands the object on the ground under it: its up is the ground's normal, its heading kept.
        /// </summary>
        public static void AlignRotationWithGround(Transform target)
        {
            Vector3 normal = RaycastToGroundNormal(target.position);
            target.rotation = Quaternion.LookRotation(Vector3.Cross(target.right, normal), normal);
        }

        private const float GroundRayHeight = 1000f;

        private const float GroundRayLength = 2000f;

        private static readonly int GroundLayers = 1 << LayerMask.NameToLayer("Default") | 1 << LayerMask.NameToLayer("Water");
    }
}
