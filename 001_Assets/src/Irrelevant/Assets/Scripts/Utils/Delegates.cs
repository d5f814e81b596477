namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// The menus' callback shapes under the name GuiMenuCommon.cs imports (its alias Delegates):
    /// the global Delegates, whose delegate types this class inherits.
    /// </summary>
    public class Delegates : global::Delegates
    {
    }
}
