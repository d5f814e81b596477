using System;
using System.Globalization;

namespace Assets.Scripts.Localization
{
	/// <summary>
	/// Dates written the way the player's language writes them (the language of the profile).
	/// </summary>
	public static class LanguageHelper
	{
		/// <summary>
		/// The day, month and time, e.g. "14 December 18:30" in English.
		/// </summary>
		public static string GetDateStringLocalized(DateTime date)
		{
			return date.ToString("d MMMM HH:mm", GetCulture());
		}

		/// <summary>
		/// The date in the language's short form, e.g. "12/14/2026" in English.
		/// </summary>
		public static string GetShortDateStringLocalized(DateTime date)
		{
			return date.ToString("d", GetCulture());
		}

		private static CultureInfo GetCulture()
		{
			switch (Profile.ProfileData.Language)
			{
				case Language.Russian:
					return new CultureInfo("ru-RU");
				case Language.German:
					return new CultureInfo("de-DE");
				case Language.French:
					return new CultureInfo("fr-FR");
				case Language.Spanish:
					return new CultureInfo("es-ES");
				case Language.Chinese:
					return new CultureInfo("zh-CN");
				case Language.Korean:
					return new CultureInfo("ko-KR");
				case Language.Japanese:
					return new CultureInfo("ja-JP");
				case Language.Turkish:
					return new CultureInfo("tr-TR");
				default:
					return new CultureInfo("en-US");
			}
		}
	}
}
