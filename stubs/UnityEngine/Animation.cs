// Stand-in for the engine's Animation component: a cross-fade asked for changes nothing; nothing moves.
namespace UnityEngine
{
    public partial class Animation : Behaviour
    {
        public void CrossFade(string animation)
        {
        }
    }
}
