using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The marker of a task in the mission editor, which an actor constructor is given as the task of
    /// the actors it places.
    /// </summary>
    public class MTaskInstance : MonoBehaviour
    {
    }
}
