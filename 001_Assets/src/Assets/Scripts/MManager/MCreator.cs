using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// Makes the scene objects a mission needs beside its actors.
    /// </summary>
    public class MCreator
    {
        private MissionManagerMain _link;
        private MissionManager _manager;

        public MCreator(MissionManagerMain link, MissionManager manager)
        {
            _link = link;
            _manager = manager;
        }

        /// <summary>
        /// A POSITION trigger is marked in the scene by an object at its position.
        /// </summary>
        public GameObject CreateTriggerObject(MTrigger trigger)
        {
            if (trigger._type != MReference.TriggerType.POSITION)
                return null;
            GameObject go = new GameObject("Trigger " + trigger._name);
            go.transform.position = trigger._position;
            return go;
        }

        /// <summary>
        /// An artillery shell's blast where it came down, turned as the shell flew (the rocket's blast
        /// effect, an object's explosion sound).
        /// </summary>
        public GameObject CreateArtilleryExplosion(Vector3 position, Transform shell)
        {
            GameObject explosion = (GameObject)Object.Instantiate(UnityEngine.Resources.Load("Prefabs/eff rocket_kill"), position, shell.rotation);
            global::AudioManager.Play(AudioEvent.ExplosionObject, position);
            return explosion;
        }
    }
}
