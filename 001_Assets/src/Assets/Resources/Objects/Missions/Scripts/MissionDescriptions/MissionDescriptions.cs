// The mission descriptions are global classes (MissionDescriptionTutorial, ...), as their other
// callers name them; PlayerFactory.cs imports this namespace and uses nothing from it.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
}
