// Namespaces that the mission files import and use nothing from (MissionLearningAccel.cs):
// declared empty so that their using directives resolve.

namespace Irrelevant.Assets.Resources.Objects.MissionObjects.Scripts
{
}
