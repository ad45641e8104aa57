namespace Report.Code.ModelViewController.Model
{
	/// <summary>
	/// Report languages for the language combo box; the names are the ones that
	/// ReportController.GetOffset maps to a block of text IDs.
	/// </summary>
	public class ComboBoxBinding
	{
		public static Language[] Languages = new Language[]
		{
			new Language("English"),
			new Language("French"),
			new Language("German"),
			new Language("Spanish"),
			new Language("Italian"),
			new Language("Portugees"),
			new Language("Japanese"),
			new Language("Simplified Chinese"),
			new Language("Korean"),
			new Language("Russian"),
			new Language("Hungarian"),
			new Language("Traditional Chinese")
		};

		public class Language
		{
			public Language(string languageName)
			{
				m_LanguageName = languageName;
			}

			public string LanguageName { get { return m_LanguageName; } }

			private string m_LanguageName;
		}
	}
}
