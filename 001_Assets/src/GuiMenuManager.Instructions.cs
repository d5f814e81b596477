using System.Text;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The menu driver's part for the instructions screen (GameDialog.Info), which the main menu's
/// INSTRUCTIONS icon opens: the help's titles and texts, in their numbered order, in the pilot's
/// language, in one scrolling description.
/// </summary>
public partial class GuiMenuManager
{
    partial void OnGuiInstructions()
    {
        OnGuiBackOnly();
        GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.Instructions));
        GuiMenuCommon.Draw.DrawMainWindow();

        var help = new StringBuilder();
        for (LocalizationKey key = LocalizationKey.HelpTitle1; key <= LocalizationKey.HelpText7; key++)
        {
            string text = LocalizationManager.ToLocalizedString(key);
            help.Append(key.ToString().StartsWith("HelpTitle") ? text.ToUpper() : text).Append("\r\n\r\n");
        }

        GuiMenuCommon.Draw.DrawDescriptionAtWindowBig(help.ToString());
    }
}
