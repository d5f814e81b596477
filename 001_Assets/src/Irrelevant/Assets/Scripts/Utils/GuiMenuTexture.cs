/*
 * Holds resource path strings for menu and in-game GUI textures as compile-time constants, and
 * nothing else: no state, no methods, no lookup logic. Each path is relative and has no file
 * extension. Most sit under "GUI/Textures/Menu3/", a smaller set under "Textures/", and one under
 * "Objects/Missions/Textures/". Because the class is internal and every member is const, each use
 * is compiled into its caller as a literal inside this same assembly, so editing a path takes
 * effect for all users once the assembly is rebuilt.
 */
using System;

namespace Irrelevant.Assets.Scripts.Utils {
    /// <summary>
    /// Nothing here needs an instance; callers read the members through the type name. The members
    /// do not depend on each other, so their order in the file has no effect on behaviour and only
    /// helps when reading.
    /// </summary>
    internal class GuiMenuTexture {
        /// <summary>
        /// These first entries keep "Menu" inside the identifier as well as the file name. Many
        /// later entries drop it from the identifier but keep it in the file: TextureLogo maps to
        /// "GUI/Textures/Menu3/MenuLogo", so searching by identifier alone can miss the asset.
        /// </summary>
        public const String TextureMenuLoginForm = "GUI/Textures/Menu3/MenuLoginForm";
        public const String TextureMenuLoginTab = "GUI/Textures/Menu3/MenuLoginTab";
        public const String TextureMenuRegisterTab = "GUI/Textures/Menu3/MenuRegisterTab";
        /// <summary>
        /// The file name here is written "FaceBook", with a capital B. The other related files
        /// below use a lower-case b, so copy the string exactly rather than rebuilding it from a
        /// pattern.
        /// </summary>
        public const String TextureMenuFaceBookLogin = "GUI/Textures/Menu3/MenuFaceBookLogin";
        public const String TextureMenuLogInButton = "GUI/Textures/Menu3/MenuLogInButton";
        /// <summary>
        /// These two identifiers have no "Texture" prefix, unlike their neighbours. Callers must
        /// use them exactly as spelled. The matching gold and silver star pairs appear further down
        /// under TextureGoldStar and TextureSilverStar.
        /// </summary>
        public const String MenuFuelStarOff = "GUI/Textures/Menu3/MenuFuelStarOff";
        public const String MenuFuelStarOn = "GUI/Textures/Menu3/MenuFuelStarOn";
        public const String TextureAlertWindow = "GUI/Textures/Menu3/MenuAlertWindow";
        
        /// <summary>
        /// This is the first entry from the shorter "Textures/" folder. Those file names are lower
        /// case and contain spaces, which must be kept verbatim. Such entries are scattered through
        /// the list rather than grouped, so only the path shows which folder a constant uses. This
        /// one points at the "v2" rocket file, while TextureRocket points at the "v1" file.
        /// </summary>
        public const String TextureAutorocket = "Textures/ggui rocket v2 unsel";
        public const String TextureAutorocketSentPic = "Textures/ggui alarm";
        /// <summary>
        /// From roughly here to TextureUpgradeRocketSmall, entries run mostly in alphabetical order
        /// of identifier, with exceptions. TextureAppleController follows TextureBigLock, and
        /// TextureEasy and TextureNetworkLevel sit out of place. Do not rely on position when
        /// looking for a constant.
        /// </summary>
        public const String TextureBigLock = "GUI/Textures/Menu3/MenuBigLock";
        public const String TextureAppleController = "GUI/Textures/Menu3/AppleControllerSample";
        public const String TextureBonusStar = "GUI/Textures/Menu3/MenuBonusStar";
        public const String TextureBoostAutoBuyFlag = "GUI/Textures/Menu3/MenuBoostAutoBuyFlag";
        public const String TextureButtonFacebook = "GUI/Textures/Menu3/MenuButtonFacebook";
        public const String TextureButtonFaq = "GUI/Textures/Menu3/MenuButtonFaq";
        public const String TextureButtonSite = "GUI/Textures/Menu3/MenuButtonSite";
        public const String TextureBuyAll = "GUI/Textures/Menu3/MenuBuyAll";
        /// <summary>
        /// This series is numbered 1 to 4, starting at one, unlike the promo helicopter series
        /// further down, which starts at zero.
        /// </summary>
        public const String TextureBuyGold1 = "GUI/Textures/Menu3/MenuBuyGold1";
        public const String TextureBuyGold2 = "GUI/Textures/Menu3/MenuBuyGold2";
        public const String TextureBuyGold3 = "GUI/Textures/Menu3/MenuBuyGold3";
        public const String TextureBuyGold4 = "GUI/Textures/Menu3/MenuBuyGold4";
        /// <summary>
        /// The identifier and the file name use different words, as with several "Textures/"
        /// entries. When tracing an asset from disk back to code, search for the path string rather
        /// than the identifier.
        /// </summary>
        public const String TextureCalibrate = "Textures/ggui accelerometer";
        public const String TextureCamera = "Textures/ggui camera";
        public const String TextureCategoryBig = "GUI/Textures/Menu3/MenuCategoryBig";
        public const String TextureCategoryCaption = "GUI/Textures/Menu3/MenuCategoryCaption";
        public const String TextureCategorySmall = "GUI/Textures/Menu3/MenuCategorySmall";
        /// <summary>
        /// A two-state pair: one path for the selected look and one for the unselected look.
        /// Nothing here chooses between them.
        /// </summary>
        public const String TextureCheckBoxSelected = "GUI/Textures/Menu3/MenuCheckBoxSelected";
        public const String TextureCheckBoxUnselected = "GUI/Textures/Menu3/MenuCheckBoxUnselected";
        /// <summary>
        /// A plain variant and a "Big" variant of the same image exist as separate files.
        /// </summary>
        public const String TextureComplete = "GUI/Textures/Menu3/MenuComplete";
        public const String TextureCompleteBig = "GUI/Textures/Menu3/MenuCompleteBig";
        public const String TextureComplexityBorder = "GUI/Textures/Menu3/MenuComplexityBorder";
        /// <summary>
        /// These drop-up button pieces come as Center, No and Right. No and Right each have an "On"
        /// variant, while Center has none and there is no Left piece, so code must not build an
        /// "On" name for Center.
        /// </summary>
        public const String TextureDropUpButtonCenter = "GUI/Textures/Menu3/MenuDropUpButtonCenter";
        public const String TextureDropUpButtonNo = "GUI/Textures/Menu3/MenuDropUpButtonNo";
        public const String TextureDropUpButtonNoOn = "GUI/Textures/Menu3/MenuDropUpButtonNoOn";
        public const String TextureDropUpButtonRight = "GUI/Textures/Menu3/MenuDropUpButtonRight";
        public const String TextureDropUpButtonRightOn = "GUI/Textures/Menu3/MenuDropUpButtonRightOn";
        public const String TextureEasy = "GUI/Textures/Menu3/MenuEasy";
        public const String TextureEarnGold = "GUI/Textures/Menu3/MenuEarnGold";
        public const String TextureEarnGoldBall = "GUI/Textures/Menu3/MenuEarnGoldBall";
        /// <summary>
        /// The file name "BoxBack" follows neither the identifier nor the "Menu" prefix pattern.
        /// The constant also sits among the E entries, so look for it by its path.
        /// </summary>
        public const String TextureNetworkLevel = "GUI/Textures/Menu3/BoxBack";
        /// <summary>
        /// The identifier ends in "Icon", while the file name puts "Icon" right after "Menu".
        /// TextureHangarIcon, TextureInstructionsIcon, TextureMultiplayerIcon, TextureProfileIcon
        /// and TextureSkinIcon follow the same inverted pattern.
        /// </summary>
        public const String TextureExitIcon = "GUI/Textures/Menu3/MenuIconExit";
        public const String TextureFacebookLeftButton = "GUI/Textures/Menu3/MenuFacebookLeftButton";
        public const String TextureFacebookMain = "GUI/Textures/Menu3/MenuFacebookMain";
        public const String TextureFacebookBlue = "GUI/Textures/Menu3/MenuFacebookBlue";
        public const String TextureFacebookBlueSmall = "GUI/Textures/Menu3/MenuFacebookBlueSmall";
        /// <summary>
        /// Four flag images: Eu, Us, Asia and a combined UsEu. Each is a separate file, not a
        /// composite built at runtime by this class.
        /// </summary>
        public const String TextureFlagEu = "GUI/Textures/Menu3/MenuFlagEu";
        public const String TextureFlagUs = "GUI/Textures/Menu3/MenuFlagUs";
        public const String TextureFlagAsia = "GUI/Textures/Menu3/MenuFlagAsia";
        public const String TextureFlagUsEu = "GUI/Textures/Menu3/MenuFlagUsEu";
        /// <summary>
        /// Inner and outer pieces of one element are kept as two separate textures. The joystick
        /// pair further down has the same inner/outer split.
        /// </summary>
        public const String TextureFuelInner = "GUI/Textures/Menu3/MenuFuelInner";
        public const String TextureFuelOuter = "GUI/Textures/Menu3/MenuFuelOuter";
        public const String TextureGasService = "GUI/Textures/Menu3/MenuGasService";
        /// <summary>
        /// This block has twenty related constants, running to TextureGameCenterTextBoxBig. It
        /// covers tabs (1, 2, Big, Selected), text boxes (normal and Big), status images (Online,
        /// Offline, Unknown) and several buttons. TextureGameCenterNoImage and the two
        /// TextureIosGameCenter entries are declared separately further down.
        /// </summary>
        public const String TextureGameCenterAdd = "GUI/Textures/Menu3/MenuGameCenterAdd";
        public const String TextureGameCenterAddToFriends = "GUI/Textures/Menu3/MenuGameCenterAddToFriends";
        public const String TextureGameCenterButton = "GUI/Textures/Menu3/MenuGameCenterButton";
        public const String TextureGameCenterButtonBig = "GUI/Textures/Menu3/MenuGameCenterButtonBig";
        public const String TextureGameCenterDelete = "GUI/Textures/Menu3/MenuGameCenterDelete";
        public const String TextureGameCenterFriend = "GUI/Textures/Menu3/MenuGameCenterFriend";
        public const String TextureGameCenterIcon = "GUI/Textures/Menu3/MenuGameCenterIcon";
        public const String TextureGameCenterIconNew = "GUI/Textures/Menu3/MenuGameCenterIconNew";
        public const String TextureGameCenterInviteFromFacebook = "GUI/Textures/Menu3/MenuGameCenterInviteFromFacebook";
        public const String TextureGameCenterOffline = "GUI/Textures/Menu3/MenuGameCenterOffline";
        public const String TextureGameCenterUnknown = "GUI/Textures/Menu3/MenuGameCenterUnknown";
        public const String TextureGameCenterOk = "GUI/Textures/Menu3/MenuGameCenterOk";
        public const String TextureGameCenterOnline = "GUI/Textures/Menu3/MenuGameCenterOnline";
        public const String TextureGameCenterPlayerName = "GUI/Textures/Menu3/MenuGameCenterPlayerName";
        public const String TextureGameCenterTab1 = "GUI/Textures/Menu3/MenuGameCenterTab1";
        public const String TextureGameCenterTab2 = "GUI/Textures/Menu3/MenuGameCenterTab2";
        public const String TextureGameCenterTabBig = "GUI/Textures/Menu3/MenuGameCenterTabBig";
        public const String TextureGameCenterTabSelected = "GUI/Textures/Menu3/MenuGameCenterTabSelected";
        public const String TextureGameCenterTextBox = "GUI/Textures/Menu3/MenuGameCenterTextBox";
        public const String TextureGameCenterTextBoxBig = "GUI/Textures/Menu3/MenuGameCenterTextBoxBig";
        public const String TextureGetFullVersion = "GUI/Textures/Menu3/MenuGetFullVersion";
        /// <summary>
        /// An on/off pair; the silver pair further down follows the same naming.
        /// </summary>
        public const String TextureGoldStarOff = "GUI/Textures/Menu3/MenuGoldStarOff";
        public const String TextureGoldStarOn = "GUI/Textures/Menu3/MenuGoldStarOn";
        public const String TextureGun = "Textures/ggui gun";
        public const String TextureHangarIcon = "GUI/Textures/Menu3/MenuIconHangar";
        public const String TextureHard = "GUI/Textures/Menu3/MenuHard";
        public const String TextureHelicopterName = "GUI/Textures/Menu3/MenuHelicopterName";
        /// <summary>
        /// Separate from TextureDownloadHelipedia further down, which has its own file.
        /// </summary>
        public const String TextureHelipediaLink = "GUI/Textures/Menu3/MenuHelipediaLink";
        public const String TextureHitPoints = "Textures/ggui health";
        /// <summary>
        /// Four platform icons, one file each: Android, Ios, Mac and Win.
        /// </summary>
        public const String TextureIconAndroid = "GUI/Textures/Menu3/MenuIconAndroid";
        public const String TextureIconIos = "GUI/Textures/Menu3/MenuIconIos";
        public const String TextureIconMac = "GUI/Textures/Menu3/MenuIconMac";
        public const String TextureIconWin = "GUI/Textures/Menu3/MenuIconWin";
        public const String TextureInfoDropUp = "GUI/Textures/Menu3/MenuInfoDropUp";
        public const String TextureInstructionsIcon = "GUI/Textures/Menu3/MenuIconInstructions";
        /// <summary>
        /// These identifiers say "Joystick", but the files are the "movie button" inner and outer
        /// images in the "Textures/" folder.
        /// </summary>
        public const String TextureJoystickInner = "Textures/ggui movie button inner";
        public const String TextureJoystickOuter = "Textures/ggui movie button outer";
        public const String TextureLocal = "GUI/Textures/Menu3/MenuLocal";
        /// <summary>
        /// Three logo variants exist: plain, "Hd" and "Lite". Choosing among them is left entirely
        /// to callers.
        /// </summary>
        public const String TextureLogo = "GUI/Textures/Menu3/MenuLogo";
        public const String TextureLogoHd = "GUI/Textures/Menu3/MenuLogoHd";
        public const String TextureLogoLite = "GUI/Textures/Menu3/MenuLogoLite";
        /// <summary>
        /// Only left and right pieces exist for the long button; unlike the shop buttons further
        /// down, there is no centre piece.
        /// </summary>
        public const String TextureLongButtonLeft = "GUI/Textures/Menu3/MenuLongButtonLeft";
        public const String TextureLongButtonRight = "GUI/Textures/Menu3/MenuLongButtonRight";
        public const String TextureMainWindow = "GUI/Textures/Menu3/MenuMainWindow";
        public const String TextureMainWindowBig = "GUI/Textures/Menu3/MenuMainWindowBig";
        /// <summary>
        /// Ten map icons follow, one per map. Only the LaunchPad map has an extra "Night" file, so
        /// no other map has a night icon here.
        /// </summary>
        public const String TextureMapIconAirField = "GUI/Textures/Menu3/MenuMapIconAirField";
        public const String TextureMapIconGreatIndustry = "GUI/Textures/Menu3/MenuMapIconGreatIndustry";
        public const String TextureMapIconGrandCanyon = "GUI/Textures/Menu3/MenuMapIconGrandCanyon";
        public const String TextureMapIconIslands = "GUI/Textures/Menu3/MenuMapIconIslands";
        public const String TextureMapIconHongKong = "GUI/Textures/Menu3/MenuMapIconHongKong";
        public const String TextureMapIconHooverDam = "GUI/Textures/Menu3/MenuMapIconHooverDam";
        public const String TextureMapIconIceCanyon = "GUI/Textures/Menu3/MenuMapIconIceCanyon";
        public const String TextureMapIconLaunchPad = "GUI/Textures/Menu3/MenuMapIconLaunchPad";
        public const String TextureMapIconLaunchPadNight = "GUI/Textures/Menu3/MenuMapIconLaunchPadNight";
        public const String TextureMapIconMexicanGulf = "GUI/Textures/Menu3/MenuMapIconMexicanGulf";
        /// <summary>
        /// Another "Textures/" entry; its file name has spaces and no "Menu" prefix.
        /// </summary>
        public const String TextureMaxHeightPic = "Textures/ggui max height";
        public const String TextureMessageBoxEmpty = "GUI/Textures/Menu3/MenuMessageBoxEmpty";
        /// <summary>
        /// Mission kinds come in Icon/Picture pairs: Attack, Defence, FreeFly, Learning, Ship, Sos,
        /// Survival and three Training kinds. TextureMissionLock and TextureMissionLock2 have no
        /// Picture partner.
        /// </summary>
        public const String TextureMissionAttackIcon = "GUI/Textures/Menu3/MenuMissionAttackIcon";
        public const String TextureMissionAttackPicture = "GUI/Textures/Menu3/MenuMissionAttackPicture";
        public const String TextureMissionDefenceIcon = "GUI/Textures/Menu3/MenuMissionDefenceIcon";
        public const String TextureMissionDefencePicture = "GUI/Textures/Menu3/MenuMissionDefencePicture";
        public const String TextureMissionFreeFlyIcon = "GUI/Textures/Menu3/MenuMissionFreeFlyIcon";
        public const String TextureMissionFreeFlyPicture = "GUI/Textures/Menu3/MenuMissionFreeFlyPicture";
        public const String TextureMissionLearningIcon = "GUI/Textures/Menu3/MenuMissionLearningIcon";
        public const String TextureMissionLearningPicture = "GUI/Textures/Menu3/MenuMissionLearningPicture";
        public const String TextureMissionLock = "GUI/Textures/Menu3/MenuMissionLock";
        public const String TextureMissionLock2 = "GUI/Textures/Menu3/MenuMissionLock2";
        public const String TextureMissionShipIcon = "GUI/Textures/Menu3/MenuMissionShipIcon";
        public const String TextureMissionShipPicture = "GUI/Textures/Menu3/MenuMissionShipPicture";
        public const String TextureMissionSosIcon = "GUI/Textures/Menu3/MenuMissionSosIcon";
        public const String TextureMissionSosPicture = "GUI/Textures/Menu3/MenuMissionSosPicture";
        public const String TextureMissionSurvivalIcon = "GUI/Textures/Menu3/MenuMissionSurvivalIcon";
        public const String TextureMissionSurvivalPicture = "GUI/Textures/Menu3/MenuMissionSurvivalPicture";
        /// <summary>
        /// The three Training identifiers include "Training", but their file names do not. For
        /// example, TextureMissionTrainingRingsIcon maps to "MenuMissionRingsIcon", so a name-based
        /// search for "Training" on disk finds nothing.
        /// </summary>
        public const String TextureMissionTrainingDeathMatchIcon = "GUI/Textures/Menu3/MenuMissionDeathMatchIcon";
        public const String TextureMissionTrainingDeathMatchPicture = "GUI/Textures/Menu3/MenuMissionDeathMatchPicture";
        public const String TextureMissionTrainingRingsIcon = "GUI/Textures/Menu3/MenuMissionRingsIcon";
        public const String TextureMissionTrainingRingsPicture = "GUI/Textures/Menu3/MenuMissionRingsPicture";
        public const String TextureMissionTrainingTargetsIcon = "GUI/Textures/Menu3/MenuMissionTargetsIcon";
        public const String TextureMissionTrainingTargetsPicture = "GUI/Textures/Menu3/MenuMissionTargetsPicture";
        public const String TextureMultiplayerIcon = "GUI/Textures/Menu3/MenuIconMultiplayer";
        public const String TextureNormal = "GUI/Textures/Menu3/MenuNormal";
        public const String TextureOnline = "GUI/Textures/Menu3/MenuOnline";
        /// <summary>
        /// The identifier is spelled "Parctronic" and the file "parktronic". Keep both as they
        /// stand, since the compiler checks only the identifier and not the string.
        /// </summary>
        public const String TextureParctronicPic = "Textures/ggui parktronic";
        /// <summary>
        /// The identifier says "Pause", but the path ends in "ggui menu".
        /// </summary>
        public const String TexturePause = "Textures/ggui menu";
        public const String TexturePersonalServer = "GUI/Textures/Menu3/MenuPersonalServer";
        public const String TexturePilotInfo = "GUI/Textures/Menu3/MenuPilotInfo";
        /// <summary>
        /// Two variants of the same panel: one without an avatar area and one with it.
        /// </summary>
        public const String TexturePilotInfoWithAvatar = "GUI/Textures/Menu3/MenuPilotInfoWithAvatar";
        /// <summary>
        /// The identifier says "Pilot", but the file name says "Player".
        /// </summary>
        public const String TexturePilotName = "GUI/Textures/Menu3/MenuPlayerName";
        /// <summary>
        /// Three related files differ only by a suffix. TexturePlayers uses "on",
        /// TexturePlayersSelected uses no suffix, and TexturePlayersTeam uses "1". Read the paths,
        /// not the identifiers, to see which image each one loads.
        /// </summary>
        public const String TexturePlayers = "Textures/ggui player name on";
        public const String TexturePlayersSelected = "Textures/ggui player name";
        public const String TexturePlayersTeam = "Textures/ggui player name 1";
        public const String TextureProfileDropUp = "GUI/Textures/Menu3/MenuProfileDropUp";
        public const String TextureProfileIcon = "GUI/Textures/Menu3/MenuIconProfile";
        public const String TexturePurchaseButton = "GUI/Textures/Menu3/MenuPurchaseButton";
        public const String TextureRepair = "GUI/Textures/Menu3/MenuRepair";
        public const String TextureRocket = "Textures/ggui rocket v1 unsel";
        /// <summary>
        /// This is the only constant under "Objects/Missions/Textures/" rather than one of the two
        /// GUI folders. Its file name does not follow the identifier.
        /// </summary>
        public const String TextureRotateIphone = "Objects/Missions/Textures/1 study";
        public const String TextureSettingsDropUp = "GUI/Textures/Menu3/MenuSettingsDropUp";
        public const String TextureSilverStarOff = "GUI/Textures/Menu3/MenuSilverStarOff";
        public const String TextureSilverStarOn = "GUI/Textures/Menu3/MenuSilverStarOn";
        /// <summary>
        /// The skin preview images and the skin icon are separate files. TextureSkinIcon uses the
        /// inverted "MenuIcon..." naming noted above.
        /// </summary>
        public const String TextureSkinCamouflage = "GUI/Textures/Menu3/MenuSkinCamouflage";
        public const String TextureSkinChaos = "GUI/Textures/Menu3/MenuSkinChaos";
        public const String TextureSkinIcon = "GUI/Textures/Menu3/MenuIconSkin";
        public const String TextureSkinIndividuality = "GUI/Textures/Menu3/MenuSkinIndividuality";
        public const String TextureSkinCustom = "GUI/Textures/Menu3/MenuSkinCustom";
        public const String TextureSkinHello = "GUI/Textures/Menu3/MenuSkinHello";
        /// <summary>
        /// An on/off pair for the skin line; nothing here decides which one is shown.
        /// </summary>
        public const String TextureSkinLineOff = "GUI/Textures/Menu3/MenuSkinLineOff";
        public const String TextureSkinLineOn = "GUI/Textures/Menu3/MenuSkinLineOn";
        public const String TextureSkinStock = "GUI/Textures/Menu3/MenuSkinStock";
        /// <summary>
        /// Up and down sort indicators as two separate files.
        /// </summary>
        public const String TextureSortDown = "GUI/Textures/Menu3/MenuSortDown";
        public const String TextureSortUp = "GUI/Textures/Menu3/MenuSortUp";
        public const String TextureSphere = "Textures/ggui shar";
        /// <summary>
        /// Statistics cells come in dark and light variants. Positions have dark, light and a third
        /// "My" variant, all as separate files.
        /// </summary>
        public const String TextureStatisticsCellDark = "GUI/Textures/Menu3/MenuStatisticsCellDark";
        public const String TextureStatisticsCellLight = "GUI/Textures/Menu3/MenuStatisticsCellLight";
        public const String TextureStatisticsDropUp = "GUI/Textures/Menu3/MenuStatisticsDropUp";
        public const String TextureStatisticsPositionDark = "GUI/Textures/Menu3/MenuStatisticsPositionDark";
        public const String TextureStatisticsPositionLight = "GUI/Textures/Menu3/MenuStatisticsPositionLight";
        public const String TextureStatisticsPositionMy = "GUI/Textures/Menu3/MenuStatisticsPositionMy";
        public const String TextureTabIconFriends = "GUI/Textures/Menu3/MenuTabIconFriends";
        public const String TextureTabIconGames = "GUI/Textures/Menu3/MenuTabIconGames";
        public const String TextureTabIconMessages = "GUI/Textures/Menu3/MenuTabIconMessages";
        public const String TextureTextBoxSmall = "GUI/Textures/Menu3/MenuTextBoxSmall";
        public const String TextureTime = "Textures/ggui timer";
        public const String TextureTopScoresBack = "GUI/Textures/Menu3/MenuTopScoresBack";
        public const String TextureTransferTextbox = "GUI/Textures/Menu3/MenuTransferTextbox";
        /// <summary>
        /// TextureUpgradeGun, TextureUpgradeRocket and TextureUpgradeAutoLock each have a "Small"
        /// partner, while TextureUpgradeArmor and TextureUpgradeControl do not. The six
        /// TextureUpgradeIcon entries form their own set.
        /// </summary>
        public const String TextureUpgradeArmor = "GUI/Textures/Menu3/MenuUpgradeArmor";
        public const String TextureUpgradeAutoLock = "GUI/Textures/Menu3/MenuUpgradeAutoLock";
        public const String TextureUpgradeAutoLockSmall = "GUI/Textures/Menu3/MenuUpgradeAutoLockSmall";
        public const String TextureUpgradeControl = "GUI/Textures/Menu3/MenuUpgradeControl";
        public const String TextureUpgradeGun = "GUI/Textures/Menu3/MenuUpgradeGun";
        public const String TextureUpgradeGunSmall = "GUI/Textures/Menu3/MenuUpgradeGunSmall";
        public const String TextureUpgradeIconGesture = "GUI/Textures/Menu3/MenuUpgradeIconGesture";
        public const String TextureUpgradeIconRadar = "GUI/Textures/Menu3/MenuUpgradeIconRadar";
        public const String TextureUpgradeIconRepair = "GUI/Textures/Menu3/MenuUpgradeIconRepair";
        public const String TextureUpgradeIconShield = "GUI/Textures/Menu3/MenuUpgradeIconShield";
        public const String TextureUpgradeIconSilver = "GUI/Textures/Menu3/MenuUpgradeIconSilver";
        public const String TextureUpgradeIconXp = "GUI/Textures/Menu3/MenuUpgradeIconXp";
        /// <summary>
        /// A box and a pointer for upgrade labels are stored as two files.
        /// </summary>
        public const String TextureUpgradeLabelBox = "GUI/Textures/Menu3/MenuUpgradeLabelBox";
        public const String TextureUpgradeLabelPointer = "GUI/Textures/Menu3/MenuUpgradeLabelPointer";
        public const String TextureUpgradeRocket = "GUI/Textures/Menu3/MenuUpgradeRocket";
        public const String TextureUpgradeRocketSmall = "GUI/Textures/Menu3/MenuUpgradeRocketSmall";
        /// <summary>
        /// From here to the end, constants are listed without alphabetical order.
        /// </summary>
        public const String TextureDownloadDolphin = "GUI/Textures/Menu3/MenuDownloadDolphin";
        public const String TextureDownloadHelipedia = "GUI/Textures/Menu3/MenuDownloadHelipedia";
        /// <summary>
        /// An up/down pair of progress images.
        /// </summary>
        public const String TextureProgressUp = "GUI/Textures/Menu3/MenuProgressUp";
        public const String TextureProgressDown = "GUI/Textures/Menu3/MenuProgressDown";
        public const String TextureTournamentButton = "GUI/Textures/Menu3/MenuTournamentButton";
        public const String TextureGameCenterNoImage = "GUI/Textures/Menu3/MenuGameCenterNoImage";
        /// <summary>
        /// Three coloured ball images: red, green and grey.
        /// </summary>
        public const String TextureBallRed = "GUI/Textures/Menu3/MenuBallRed";
        public const String TextureBallGreen = "GUI/Textures/Menu3/MenuBallGreen";
        public const String TextureBallGrey = "GUI/Textures/Menu3/MenuBallGrey";
        /// <summary>
        /// These two are separate from the TextureGameCenter block above and use an "Ios" prefix in
        /// both the identifier and the file name.
        /// </summary>
        public const String TextureIosGameCenterStatistics = "GUI/Textures/Menu3/MenuIosGameCenterStatistics";
        public const String TextureIosGameCenterButton = "GUI/Textures/Menu3/MenuIosGameCenterButton";
        public const String TextureMissionsDropUpIcon = "GUI/Textures/Menu3/MenuMissionsDropUpIcon";
        /// <summary>
        /// Five tournament status icons: New, Finish, Reg, Begin and Anons.
        /// TextureTournamentIconNew further down is a different file, without "Status" in its name.
        /// </summary>
        public const String TextureTournamentStatusIconNew = "GUI/Textures/Menu3/MenuTournamentStatusIconNew";
        public const String TextureTournamentStatusIconFinish = "GUI/Textures/Menu3/MenuTournamentStatusIconFinish";
        public const String TextureTournamentStatusIconReg = "GUI/Textures/Menu3/MenuTournamentStatusIconReg";
        public const String TextureTournamentStatusIconBegin = "GUI/Textures/Menu3/MenuTournamentStatusIconBegin";
        public const String TextureTournamentStatusIconAnons = "GUI/Textures/Menu3/MenuTournamentStatusIconAnons";
        public const String TextureMenuChatComplaintIcon = "GUI/Textures/Menu3/MenuChatComplaintIcon";
        /// <summary>
        /// Not the same file as TextureTournamentStatusIconNew above; the two paths differ by
        /// "Status".
        /// </summary>
        public const String TextureTournamentIconNew = "GUI/Textures/Menu3/MenuTournamentIconNew";
        public const String TextureAction = "GUI/Textures/Menu3/MenuAction";
        /// <summary>
        /// Five daily bonus parts: background, button, done icon, frame and silver coin.
        /// </summary>
        public const String TextureDailyBonusBackground = "GUI/Textures/Menu3/MenuDailyBonusBackground";
        public const String TextureDailyBonusButton = "GUI/Textures/Menu3/MenuDailyBonusButton";
        public const String TextureDailyBonusDoneIcon = "GUI/Textures/Menu3/MenuDailyBonusDoneIcon";
        public const String TextureDailyBonusFrame = "GUI/Textures/Menu3/MenuDailyBonusFrame";
        public const String TextureDailyBonusSilverCoin = "GUI/Textures/Menu3/MenuDailyBonusSilverCoin";
        /// <summary>
        /// Promo box, "new" badge, button and two paging markers (No and Yes) are all separate
        /// files.
        /// </summary>
        public const String TexturePromoBox = "GUI/Textures/Menu3/MenuPromoBox";
        public const String TexturePromoNew = "GUI/Textures/Menu3/MenuPromoNew";
        public const String TexturePromoButton = "GUI/Textures/Menu3/MenuPromoButton";
        public const String TexturePromoPagingNo = "GUI/Textures/Menu3/MenuPromoPagingNo";
        public const String TexturePromoPagingYes = "GUI/Textures/Menu3/MenuPromoPagingYes";
        /// <summary>
        /// The unnumbered base comes first, then numbered files 0 to 21, which is twenty-two
        /// indices. Each file name is "MenuHelicopterActionModel" followed by the index, so index 7
        /// maps to ".../MenuHelicopterActionModel7". This class has no index-to-constant lookup, so
        /// a caller choosing by number must do that mapping itself, and an index of 22 or more has
        /// no constant.
        /// </summary>
        public const String TexturePromoHelicopterModel = "GUI/Textures/Menu3/MenuHelicopterActionModel";
        public const String TexturePromoHelicopterModel0 = "GUI/Textures/Menu3/MenuHelicopterActionModel0";
        public const String TexturePromoHelicopterModel1 = "GUI/Textures/Menu3/MenuHelicopterActionModel1";
        public const String TexturePromoHelicopterModel2 = "GUI/Textures/Menu3/MenuHelicopterActionModel2";
        public const String TexturePromoHelicopterModel3 = "GUI/Textures/Menu3/MenuHelicopterActionModel3";
        public const String TexturePromoHelicopterModel4 = "GUI/Textures/Menu3/MenuHelicopterActionModel4";
        public const String TexturePromoHelicopterModel5 = "GUI/Textures/Menu3/MenuHelicopterActionModel5";
        public const String TexturePromoHelicopterModel6 = "GUI/Textures/Menu3/MenuHelicopterActionModel6";
        public const String TexturePromoHelicopterModel7 = "GUI/Textures/Menu3/MenuHelicopterActionModel7";
        public const String TexturePromoHelicopterModel8 = "GUI/Textures/Menu3/MenuHelicopterActionModel8";
        public const String TexturePromoHelicopterModel9 = "GUI/Textures/Menu3/MenuHelicopterActionModel9";
        public const String TexturePromoHelicopterModel10 = "GUI/Textures/Menu3/MenuHelicopterActionModel10";
        public const String TexturePromoHelicopterModel11 = "GUI/Textures/Menu3/MenuHelicopterActionModel11";
        public const String TexturePromoHelicopterModel12 = "GUI/Textures/Menu3/MenuHelicopterActionModel12";
        public const String TexturePromoHelicopterModel13 = "GUI/Textures/Menu3/MenuHelicopterActionModel13";
        public const String TexturePromoHelicopterModel14 = "GUI/Textures/Menu3/MenuHelicopterActionModel14";
        public const String TexturePromoHelicopterModel15 = "GUI/Textures/Menu3/MenuHelicopterActionModel15";
        public const String TexturePromoHelicopterModel16 = "GUI/Textures/Menu3/MenuHelicopterActionModel16";
        public const String TexturePromoHelicopterModel17 = "GUI/Textures/Menu3/MenuHelicopterActionModel17";
        public const String TexturePromoHelicopterModel18 = "GUI/Textures/Menu3/MenuHelicopterActionModel18";
        public const String TexturePromoHelicopterModel19 = "GUI/Textures/Menu3/MenuHelicopterActionModel19";
        public const String TexturePromoHelicopterModel20 = "GUI/Textures/Menu3/MenuHelicopterActionModel20";
        public const String TexturePromoHelicopterModel21 = "GUI/Textures/Menu3/MenuHelicopterActionModel21";
        /// <summary>
        /// The HD series also covers indices 0 to 21, with "HD" placed after the number: index 7
        /// maps to ".../MenuHelicopterActionModel7HD". There is no unnumbered HD base to match
        /// TexturePromoHelicopterModel.
        /// </summary>
        public const String TexturePromoHelicopterModel0HD = "GUI/Textures/Menu3/MenuHelicopterActionModel0HD";
        public const String TexturePromoHelicopterModel1HD = "GUI/Textures/Menu3/MenuHelicopterActionModel1HD";
        public const String TexturePromoHelicopterModel2HD = "GUI/Textures/Menu3/MenuHelicopterActionModel2HD";
        public const String TexturePromoHelicopterModel3HD = "GUI/Textures/Menu3/MenuHelicopterActionModel3HD";
        public const String TexturePromoHelicopterModel4HD = "GUI/Textures/Menu3/MenuHelicopterActionModel4HD";
        public const String TexturePromoHelicopterModel5HD = "GUI/Textures/Menu3/MenuHelicopterActionModel5HD";
        public const String TexturePromoHelicopterModel6HD = "GUI/Textures/Menu3/MenuHelicopterActionModel6HD";
        public const String TexturePromoHelicopterModel7HD = "GUI/Textures/Menu3/MenuHelicopterActionModel7HD";
        public const String TexturePromoHelicopterModel8HD = "GUI/Textures/Menu3/MenuHelicopterActionModel8HD";
        public const String TexturePromoHelicopterModel9HD = "GUI/Textures/Menu3/MenuHelicopterActionModel9HD";
        public const String TexturePromoHelicopterModel10HD = "GUI/Textures/Menu3/MenuHelicopterActionModel10HD";
        public const String TexturePromoHelicopterModel11HD = "GUI/Textures/Menu3/MenuHelicopterActionModel11HD";
        public const String TexturePromoHelicopterModel12HD = "GUI/Textures/Menu3/MenuHelicopterActionModel12HD";
        public const String TexturePromoHelicopterModel13HD = "GUI/Textures/Menu3/MenuHelicopterActionModel13HD";
        public const String TexturePromoHelicopterModel14HD = "GUI/Textures/Menu3/MenuHelicopterActionModel14HD";
        public const String TexturePromoHelicopterModel15HD = "GUI/Textures/Menu3/MenuHelicopterActionModel15HD";
        public const String TexturePromoHelicopterModel16HD = "GUI/Textures/Menu3/MenuHelicopterActionModel16HD";
        public const String TexturePromoHelicopterModel17HD = "GUI/Textures/Menu3/MenuHelicopterActionModel17HD";
        public const String TexturePromoHelicopterModel18HD = "GUI/Textures/Menu3/MenuHelicopterActionModel18HD";
        public const String TexturePromoHelicopterModel19HD = "GUI/Textures/Menu3/MenuHelicopterActionModel19HD";
        public const String TexturePromoHelicopterModel20HD = "GUI/Textures/Menu3/MenuHelicopterActionModel20HD";
        public const String TexturePromoHelicopterModel21HD = "GUI/Textures/Menu3/MenuHelicopterActionModel21HD";
        /// <summary>
        /// The promo frame and the promo feature icons follow: Gun, Speed, Shield, Rockets and
        /// AutoRockets, one file each.
        /// </summary>
        public const String TexturePromoFrame = "GUI/Textures/Menu3/MenuPromoFrame";
        public const String TexturePromoGun = "GUI/Textures/Menu3/MenuPromoGun";
        public const String TexturePromoSpeed = "GUI/Textures/Menu3/MenuPromoSpeed";
        public const String TexturePromoShield = "GUI/Textures/Menu3/MenuPromoShield";
        public const String TexturePromoRockets = "GUI/Textures/Menu3/MenuPromoRockets";
        public const String TexturePromoAutoRockets = "GUI/Textures/Menu3/MenuPromoAutoRockets";
        /// <summary>
        /// Six shop button pieces follow: left, center and right, each in a Dark and a Light
        /// variant. All six are separate files, so changing one look means replacing three files.
        /// </summary>
        public const String TextureButtonShopLeftDark = "GUI/Textures/Menu3/MenuButtonShopLeftDark";
        public const String TextureButtonShopLeftLight = "GUI/Textures/Menu3/MenuButtonShopLeftLight";
        public const String TextureButtonShopCenterDark = "GUI/Textures/Menu3/MenuButtonShopCenterDark";
        public const String TextureButtonShopCenterLight = "GUI/Textures/Menu3/MenuButtonShopCenterLight";
        public const String TextureButtonShopRightDark = "GUI/Textures/Menu3/MenuButtonShopRightDark";
        public const String TextureButtonShopRightLight = "GUI/Textures/Menu3/MenuButtonShopRightLight";
        /// <summary>
        /// The identifier and path of TexturePromoBoxHeigth share the same spelling, so both must
        /// be kept as they are.
        /// </summary>
        public const String TexturePromoClock = "GUI/Textures/Menu3/MenuPromoClock";
        public const String TexturePromoBoxSmall = "GUI/Textures/Menu3/MenuPromoBoxSmall";
        public const String TexturePromoBoxHeigth = "GUI/Textures/Menu3/MenuPromoBoxHeigth";
        /// <summary>
        /// A separate file from TextureHelicopterName, declared further up.
        /// </summary>
        public const String TextureHelicopterNameNew = "GUI/Textures/Menu3/MenuHelicopterNameNew";
        /// <summary>
        /// A dark/light pair, matching the dark/light naming used for the statistics cells.
        /// </summary>
        public const String TextureInfoNewDark = "GUI/Textures/Menu3/MenuInfoNewDark";
        public const String TextureInfoNewLight = "GUI/Textures/Menu3/MenuInfoNewLight";
        /// <summary>
        /// Gold and silver bonus frames, separate from TextureBonusStar near the top of the class.
        /// </summary>
        public const String TextureBonusFrameGold = "GUI/Textures/Menu3/MenuBonusFrameGold";
        public const String TextureBonusFrameSilver = "GUI/Textures/Menu3/MenuBonusFrameSilver";
    }
}
