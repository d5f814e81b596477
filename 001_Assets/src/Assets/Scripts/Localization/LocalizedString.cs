namespace Assets.Scripts.Localization
{
	/// <summary>
	/// One interface text in the nine languages of the game. The constructor takes them in the order
	/// the dictionary entries pass them: English, Korean, Russian, French, German, Spanish, Chinese,
	/// Japanese, Turkish (not the order of the Language enum).
	/// </summary>
	public class LocalizedString
	{
		private readonly string english;
		private readonly string korean;
		private readonly string russian;
		private readonly string french;
		private readonly string german;
		private readonly string spanish;
		private readonly string chinese;
		private readonly string japanese;
		private readonly string turkish;

		public LocalizedString(string english, string korean, string russian, string french, string german, string spanish, string chinese, string japanese, string turkish)
		{
			this.english = english;
			this.korean = korean;
			this.russian = russian;
			this.french = french;
			this.german = german;
			this.spanish = spanish;
			this.chinese = chinese;
			this.japanese = japanese;
			this.turkish = turkish;
		}

		/// <summary>
		/// The text in the given language; English for a value the enum does not name.
		/// </summary>
		public string ToString(Language language)
		{
			switch (language)
			{
				case Language.Korean:
					return korean;
				case Language.Russian:
					return russian;
				case Language.French:
					return french;
				case Language.German:
					return german;
				case Language.Spanish:
					return spanish;
				case Language.Chinese:
					return chinese;
				case Language.Japanese:
					return japanese;
				case Language.Turkish:
					return turkish;
				default:
					return english;
			}
		}
	}
}
