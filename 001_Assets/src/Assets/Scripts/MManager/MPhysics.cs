/*
 * Builds one raycast layer mask with a bit for each of five named layers (Actor, Vehicle, Water,
 * Default and Helicopter) and keeps it in a static field.
 */
using UnityEngine;


namespace Assets.Scripts.MManager
{
    /// <summary>
    /// builds layer masks for raycasts
    /// </summary>
    /// 
    public class MPhysics
    {
        private static LayerMask vehicles;
        private static LayerMask ground;
        private static LayerMask objects;
        private static LayerMask actors;
        private static LayerMask helicopters;

        /// <summary>
        /// Shared by all instances and the static getter; it stays zero until the constructor or
        /// GetEnemyLayer runs.
        /// </summary>
        public static int _raycast_enemies;



        public MPhysics()
        {
            Init();
        }

        public void Init()
        {
            actors = LayerMask.NameToLayer("Actor");
            vehicles = LayerMask.NameToLayer("Vehicle");
            ground = LayerMask.NameToLayer("Water");
            objects = LayerMask.NameToLayer("Default");
            helicopters = LayerMask.NameToLayer("Helicopter");
            // Each layer index becomes one bit, so Default at index 0 gives 1 and Water at index 4
            // gives 16; OR joins them into one mask.
            _raycast_enemies = (1 << actors.value) | (1 << vehicles.value) | (1 << ground.value) | (1 << objects.value) | (1 << helicopters.value);
        }

        /// <summary>
        /// Recomputes the mask on every call, so it works even if no MPhysics was ever constructed.
        /// </summary>
        public static int GetEnemyLayer()
        {

            actors = LayerMask.NameToLayer("Actor");
            vehicles = LayerMask.NameToLayer("Vehicle");
            ground = LayerMask.NameToLayer("Water");
            objects = LayerMask.NameToLayer("Default");
            helicopters = LayerMask.NameToLayer("Helicopter");

            _raycast_enemies = (1 << actors.value) | (1 << vehicles.value) | (1 << ground.value) | (1 << objects.value) | (1 << helicopters.value);
            return _raycast_enemies;
        }





   }
}
