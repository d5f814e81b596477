// Stand-in for the engine's Animation component: it remembers the clip asked for; nothing moves.
namespace UnityEngine
{
    public partial class Animation : Behaviour
    {
        public string CurrentClip { get; private set; }

        public void CrossFade(string animation)
        {
            CurrentClip = animation;
        }

        public bool Play(string animation)
        {
            CurrentClip = animation;
            return true;
        }
    }
}
