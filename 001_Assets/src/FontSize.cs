/// <summary>
/// Five font sizes whose values are 0 to 4, not the point sizes in their names.
/// </summary>
public enum FontSize
{
    Pt18,
    Pt24,
    Pt30,
    Pt36,
    Pt72
}
