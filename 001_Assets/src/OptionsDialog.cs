/// <summary>
/// A dialog of the options screen. GuiMenuCommon.Draw keeps a field of this type for the one it
/// shows and never sets.
/// </summary>
public class OptionsDialog
{
}
