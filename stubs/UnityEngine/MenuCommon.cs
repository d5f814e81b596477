// Part of the engine stand-in, for what GuiMenuCommon's drawing calls beyond the GUI stand-in:
// GUI.HorizontalSlider with its own track and thumb styles, which answers as the plain one does
// (the styles change only the look, and nothing is rendered).
namespace UnityEngine
{
    public static partial class GUI
    {
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
        {
            return HorizontalSlider(position, value, leftValue, rightValue);
        }
    }
}
