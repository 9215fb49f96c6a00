namespace DeepL.Models.Theming;
	/// <summary>
	/// Specifies the UI theme to be used by the app.
	/// </summary>
	public enum UiTheme
	{
		/// <summary>
		/// The UI theme is not specified.
		/// </summary>
		Unspecified = 0,

		/// <summary>
		/// The OS UI theme is used.
		/// </summary>
		OsTheme = 1,

		/// <summary>
		/// The light UI theme is used.
		/// </summary>
		Light = 2,

		/// <summary>
		/// The dark UI theme is used.
		/// </summary>
		Dark = 3,

		/// <summary>
		/// Same value as OsTheme (1), so ToString on that value may give either name.
		/// </summary>
		System = OsTheme, // revision skew: AccessibilityPreferencesPageViewModel
	}
