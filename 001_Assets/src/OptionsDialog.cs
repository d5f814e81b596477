/// <summary>
/// A dialog of the options screen. GuiMenuCommon.Draw keeps a field of this type for the one it
/// shows and never sets it, so no member is needed yet.
/// </summary>
public class OptionsDialog
{
}
