using System.Collections.Generic;

namespace Assets.Scripts.MManager
{
    /// <summary>
    /// The actors a trigger watches ("who"): their names, and the actors linked to them.
    /// </summary>
    [System.Serializable]
    public class MTriggerData
    {
        public string[] _actors_names;
        public string _depends_on_task_name;
        public List<MActor> _actors = new List<MActor>();
    }
}
