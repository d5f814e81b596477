using Assets.Plugins.Secure;

namespace UnityUtils.Secure
{
    /// <summary>
    /// An int kept in memory through Secure&lt;int&gt;: the name the game's data classes use.
    /// </summary>
    public class SecureInt32 : Secure<int>
    {
        public SecureInt32(int value)
            : base(value)
        {
        }
    }
}
