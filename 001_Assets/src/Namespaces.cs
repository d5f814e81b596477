// Namespaces that the game's files import and use nothing from: declared empty so that their using
// directives resolve. Each group names the files that import it.

// GuiMenuCommon's files (GuiMenuCommon.cs, .ButtonsAndStatistics, .ResultsAndCaptions, .Draw, .DropUpsAndIcons)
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

// the mission files (MissionLearningAccel.cs; the mission editor's controller and GUI, MDecal.cs)
namespace Irrelevant.Assets.Resources.Objects.MissionObjects.Scripts
{
}

namespace Assets.Scripts.MController
{
}

namespace Assets.Scripts.MGUI
{
}

// GuiMenuPurchase.cs and ChaosRecommendedApplication.cs (GuiMenuPurchase.cs writes its usings inside
// namespace Irrelevant.Assets.Scripts.GuiMenu, where `Assets.` means Irrelevant.Assets)
namespace Irrelevant.Assets.Scripts.GuiMenu
{
}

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

// GuiTournamentWin.cs (the server client's namespace)
namespace Plugins.ServerClient
{
}

// GuiMenuProfile.cs
namespace Assets.Scripts.Multibot
{
}

namespace Irrelevant.Assets.Scripts.Multibot
{
}

namespace Assets.Scripts.Helpers
{
}

namespace Irrelevant.Assets.Scripts.Localization
{
}

namespace Irrelevant.Assets.Scripts.Utils.Versioning
{
}

// PlayerFactory.cs
namespace Scripts.Utils
{
}

namespace Assets.Scripts.Inputs
{
}

namespace Irrelevant.Assets.Scripts.Utils.Extensions
{
}

namespace Irrelevant.Assets.Scripts.World.Players
{
}

// MViewer.cs
namespace Irrelevant.Utils
{
}

// PlayerFactory.cs (the mission descriptions are global classes, as their other callers name them)
namespace and
{
}

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
}

// LocalizationManager.cs
namespace and
{
}

namespace Assets.Scripts.Chat
{
}

namespace and
{
}

namespace Assets.Scripts.UI.Tournaments
{
}

// the files that use the web layer, beside Plugins.GameCenter.Web (where WwwRequest, WebRequestData
// and WebRequestManager are)
namespace Plugins.LorroBexCenter.Web
{
}

// PhotonNetworkManager.cs and PhotonRpcFunctions.cs
namespace Assets.Scripts.Config
{
}

namespace Irrelevant.Assets.Scripts.World.BonusObject
{
}

// PhotonRpcFunctions.cs
namespace Assets.Scripts.GameStartEvent
{
}

// PhotonNetworkManager.cs
namespace Assets.Scripts.Models
{
}

namespace Assets.Scripts.Store
{
}

namespace Assets.Scripts.UI.GUIStyles
{
}

namespace Assets.Scripts.UI.Loading
{
}

namespace Assets.Scripts.UI.Menu
{
}

namespace Assets.Scripts.UI.Screens.TournamentScreen
{
}

namespace Assets.Scripts.Utils.Notifications
{
}

// MMissionManager.cs
namespace Assets.Scripts.UI._2D.Hud
{
}
