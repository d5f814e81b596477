using Assets.Scripts.Localization;

/// <summary>
/// Puts a text, or a localized text by its key, on a tournament screen's label.
/// </summary>
public static class GuiTournamentLocalizer
{
	public static void LocalizeLabel(UILabel label, string text)
	{
		label.text = text ?? string.Empty;
	}

	public static void LocalizeLabel(UILabel label, LocalizationKey key)
	{
		LocalizeLabel(label, LocalizationManager.ToLocalizedString(key));
	}
}
