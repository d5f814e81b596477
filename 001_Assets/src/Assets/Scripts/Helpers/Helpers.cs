// No class of these scripts is in this namespace; GuiMenuProfile.cs imports it and uses nothing
// from it.
namespace Assets.Scripts.Helpers
{
}
