// Namespaces that GuiMenuPurchase.cs and ChaosRecommendedApplication.cs import and use nothing from:
// declared empty so that their using directives resolve. GuiMenuPurchase.cs writes its usings inside
// namespace Irrelevant.Assets.Scripts.GuiMenu, where `Assets.` means Irrelevant.Assets.

namespace Irrelevant.Assets.Scripts.Common
{
}

namespace Irrelevant.Assets.Scripts.MobileVersion.FacebookIntegration
{
}

namespace Irrelevant.Assets.Scripts.SignalR
{
}

namespace Irrelevant.Assets.Scripts.Utils.StoreKit
{
}

namespace Irrelevant.Assets.Scripts.World.Organization.DailyBonus
{
}

namespace Irrelevant.Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
}

namespace Irrelevant.Assets.Scripts.Multiplayer.Network
{
}
