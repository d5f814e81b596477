// No class of these scripts is in this namespace; GuiMenuProfile.cs imports it and uses nothing
// from it.
namespace Irrelevant.Assets.Scripts.Localization
{
}
