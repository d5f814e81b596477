using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The marker of an actor placed in the mission editor: the actor it stands for and the model
    /// shown for it.
    /// </summary>
    public class MActorInstance : MonoBehaviour
    {
        public MActor _instance;
        public GameObject _example;
    }
}
