using Assets.Plugins.Secure;

namespace UnityUtils.Secure
{
    /// <summary>
    /// A float kept in memory through Secure&lt;float&gt;: the name the game's data classes use.
    /// </summary>
    public class SecureSingle : Secure<float>
    {
        public SecureSingle(float value)
            : base(value)
        {
        }
    }
}
