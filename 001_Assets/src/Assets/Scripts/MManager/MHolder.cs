using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// On an actor that holds others ("holds"): the actors whose "holder" is its unique name.
    /// </summary>
    public class MHolder : MonoBehaviour
    {
        public List<MActor> _actors = new List<MActor>();
    }
}
