namespace Irrelevant.Assets.Scripts.GuiMenu
{
    /// <summary>
    /// The menus' callback shapes as the files of this namespace name them bare: the global
    /// Delegates, whose delegate types this class inherits. Being in this namespace, it is found
    /// before GuiMenuCommon.cs's alias, which would clash with the global class.
    /// </summary>
    public class Delegates : global::Delegates
    {
    }
}
