using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The mission editor's controller (editor only): the mission being edited, which the editor's
    /// scene objects write their positions back into.
    /// </summary>
    public class MEditorController : MonoBehaviour
    {
        public MMission _mission;
    }
}
