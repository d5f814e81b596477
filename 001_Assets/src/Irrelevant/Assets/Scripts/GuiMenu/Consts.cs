/*
 * Holds layout numbers, a color palette and a name-to-number table for the GUI menu code. The
 * first group are compile-time constants, and most of the rest are public static fields that any
 * code can reassign at runtime. Changing one of those fields moves every element that reads it
 * from then on.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    public static class Consts
    {
        /// <summary>
        /// As const values, these are copied into the code that uses them at compile time.
        /// </summary>
        public const int CornersTop = 514;
        public const int FullItemCornersWidth = 162;
        public const int MainWindowLeft = 120;
        public const int MainWindowSmallTop = 59;
        public const int MainWindowTop = 63;
        public const int MainWindowMiniTop = 140;

        #region Colors

        /// <summary>
        /// These share names with ColorHelper's colors, but only LightBlueColor has the same value,
        /// so the two sets are not interchangeable.
        /// </summary>
        public static readonly Color AlmostWhiteColor = new Color32(217, 226, 232, 255);
        public static readonly Color DarkBlueColor = new Color32(99, 114, 126, 255);
        public static readonly Color DarkGreyColor = new Color32(79, 89, 96, 255);
        public static readonly Color LightBlueColor = new Color32(168, 184, 196, 255);
        public static readonly Color LightGreyColor = new Color32(145, 157, 161, 255);
        public static readonly Color WhiteColor = Color.white;

        #endregion
        /// <summary>
        /// These fields are mutable. A change here lasts for the rest of the session for every
        /// caller.
        /// </summary>
        public static int BigButtonLeftPadding = 10;
        public static int BigButtonTopPadding = 10;
        public static int ButtonBigTopPadding = 11;
        public static int ButtonLeftPadding = 22;
        public static int ButtonTopPadding = 6;
        public static int CornersArrowsTop = 519;
        public static int CornersBackLineTop = 515;
        public static int CornersIconLeftOffset = 32;
        public static int CornersIconTopOffset = 4;
        public static int CornersLabelTop = 609;
        public static int CornersLabelWidth = 242;
        public static int CornersTopTouchSliderOffset = 92;
        public static int CornersWidth = 147;
        public static int LeftArrowLeft = 7;
        public static int LeftTopButtonTop1 = 51;
        public static int LeftTopButtonTop2 = 128;
        public static int LeftTopButtonTop3 = 205;
        public static int MainWindowBottomButtonNameLeftOffset = 55;
        public static int MainWindowBottomButtonNameTopOffset = 3;
        public static int MainWindowHeadLeft = 135;
        public static int MainWindowHeadTop = 7;
        public static int MainWindowLeftButtonLeftOffset = -10;
        public static int MainWindowLeftNotScaleFrom = 477;
        public static int MainWindowRightButtonLeftOffset = 578;
        public static int MainWindowRightButtonTopOffset = 515;
        public static int MainWindowRightLeftButtonLeftOffset = 423;
        public static int MainWindowRightLeftCentralButtonLeftOffset = 392;
        public static int MainWindowRightLeftLeftButtonLeftOffset = 236;
        public static int MainWindowSmallLeft = 125;
        public static int MainWindowSmallLeftNotScaleFrom = 482;
        public static int MainWindowSmallRightButtonLeftOffset = 567;
        public static int MainWindowSmallRightButtonTopOffset = 405;
        public static int MainWindowSmallTopNotScaleFrom = 277;
        public static int MainWindowTopNotScaleFrom = 329;
        public static int MainWindowWidth = 714;
        public static int NameAndMoneyTopPadding = 7;
        public static int ParametersHangarHeight = 293;
        public static int ParametersHangarTop = 40;
        public static int ParametersShopHeight = 207;
        public static int ParametersShopTop = 57;
        /// <summary>
        /// Both item heights copy MainWindowMiniTop (140) once at type initialization, and a later
        /// change to either field does not affect the other.
        /// </summary>
        public static int PilotItemFullHeight = MainWindowMiniTop;
        public static int ProfileItemFirstLineTopOffset = 16;
        public static int ProfileItemFirstParameterLeftOffset = 28;
        public static int ProfileItemFullHeight = MainWindowMiniTop;
        public static int ProfileItemRightButtonLeftOffset = 573;
        public static int ProfileItemRightButtonTopOffset = 155;
        public static int ProfileItemRightConfirmButtonLeftOffset = 391;
        public static int ProfileItemRightLeftButtonLeftOffset = 419;
        public static int ProfileItemRightLeftConfirmButtonLeftOffset = 238;
        public static int ProfileItemSecondLineTopOffset = 74;
        public static int ProfileItemSecondParameterLeftOffset = 174;
        public static int ProfileScrollLeft = 124;
        public static int ProfileScrollTop = 85;
        public static int RightArrowLeft = 890;
        public static int StatisticsItemBigHeight = 274;
        public static int StatisticsItemSmallHeight = 68;
        public static int StatisticsTop = 40;
        public static int TopButtonsLabelTopOffset = 5;
        public static int TopButtonsTop = 10;

        /// <summary>
        /// Keys are mission description names plus an empty-string key and "Skins", and each maps
        /// to 3 or 5. The collection initializer calls Add, so a repeated key would throw the first
        /// time this class is used.
        /// </summary>
        public static Dictionary<string, int> NewFeaturesInGameDictionary = new Dictionary<string, int>()
                                                                            {
                                                                                {"MissionDescriptionAttackHongKongParachutes", 3},
                                                                                {"MissionDescriptionDefendHongKongBase", 3},
                                                                                {"MissionDescriptionCaptureIndustrySubmarine", 3},
                                                                                {"MissionDescriptionAirFieldMission5", 3},
                                                                                {"MissionDescriptionhoover", 3},
                                                                                {"MissionDescriptiongreatIndustry_mission4", 3},
                                                                                { "MissionDescriptionHongKong", 3},
                                                                                { "", 3},
                                                                                { "Skins", 5}
                                                                            };
    }
}
