/// <summary>
/// Slider direction: horizontal, vertical, or both, valued 0 to 2.
/// </summary>
public enum GuiMenuSliderType
{
    Horizontal,
    Vertical,
    HorizontalAndVertical
}
