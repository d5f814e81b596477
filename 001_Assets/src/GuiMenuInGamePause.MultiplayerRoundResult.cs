using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The in-game pause dialog's part for the end of a multiplayer round: the pilot's row of the
/// round's results (place, hits and deaths, the silver and experience the round paid, with the offer
/// to buy the boost that would have added to them) and Main menu, which leaves the room.
/// </summary>
public static partial class GuiMenuInGamePause
{
    private static void OnGuiMultiplayerRoundResult()
    {
        GuiMenuCommon.Draw.DrawBorderLine(true);
        GuiMenuCommon.Draw.DrawNavigationLine();
        GuiMenuCommon.Draw.DrawZebra();

        var roundResults = GameContent.Instance.RoundResults;
        RoundResult mine;
        if (roundResults != null && roundResults.TryGetValue(PlayerFactory.UserId, out mine))
        {
            // The results run from the leader down.
            string place = (roundResults.Keys.ToList().IndexOf(PlayerFactory.UserId) + 1).ToString();
            GUI.BeginGroup(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 130, 120, 760, 330));
            GuiMenuCommon.Draw.DrawStatisticsItem(mine.ProfileUserId, mine.FacebookUserId, 0, true, true, 0, place, mine.Rank, mine.UserName, mine.UserColor,
                mine.Money, Mathf.RoundToInt(mine.Experience), mine.HitCount, mine.DeathCount,
                LocalizationManager.ToLocalizedString(LocalizationKey.Place), place + " / " + roundResults.Count, false, mine.HelicopterModel);
            GUI.EndGroup();
        }

        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnSingleplayerMainMenuClick, 0, 1);
    }
}
