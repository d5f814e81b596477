// Namespaces that GuiMenuCommon's files (GuiMenuCommon.cs, .2, .3, .Draw, GuiMenuCommonOld.cs)
// import and use nothing from: declared empty so that their using directives resolve.

namespace Assets.Resources.Objects.Helicopters.Scripts.SpecialItems
{
}

namespace Assets.Resources.Objects.Scripts
{
}

namespace Assets.Scripts.Backend
{
}

namespace Assets.Scripts.Battle.Logic
{
}

namespace Assets.Scripts.GuiMenu.Main
{
}

namespace Assets.Scripts.GuiMenu.Missions
{
}

namespace Assets.Scripts.GuiMenu.Profile
{
}

namespace Assets.Scripts.GuiMenu.Purchase
{
}

namespace Assets.Scripts.GuiMenu.Rounds
{
}

namespace Assets.Scripts.Misc
{
}

namespace Assets.Scripts.Other
{
}

namespace Assets.Scripts.Payments
{
}

namespace Assets.Scripts.PrefabBuilders
{
}

namespace Assets.Scripts.Tutorial
{
}

namespace Assets.Scripts.World.Missions.MissionObjects
{
}

namespace Assets.Scripts.World.Players.RoundResults
{
}

namespace Extensions.ExitGames.Client.Photon
{
}

namespace Irrelevant.Assets.Scripts.GameHelpers
{
}

namespace Irrelevant.Assets.Scripts.Utils.Health
{
}

namespace Plugins.Backend
{
}

namespace Plugins.Example.Payments.Scripts
{
}

namespace Plugins.Facebook
{
}

namespace Plugins.TournamentUtils
{
}
