// Namespaces that the mission files import and use nothing from (MissionLearningAccel.cs; the
// mission editor's controller and GUI namespaces, MDecal.cs):
// declared empty so that their using directives resolve.

namespace Irrelevant.Assets.Resources.Objects.MissionObjects.Scripts
{
}

namespace Assets.Scripts.MController
{
}

namespace Assets.Scripts.MGUI
{
}
