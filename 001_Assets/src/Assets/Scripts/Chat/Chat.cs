// The chat classes are not part of these scripts; LocalizationManager.cs imports the namespace and
// uses nothing from it.
namespace Assets.Scripts.Chat
{
}
