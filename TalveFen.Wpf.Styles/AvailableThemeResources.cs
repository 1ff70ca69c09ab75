/*
 * Gathers shared resources and per-theme resources, keyed by theme type, filling Light and Dark on
 * construction.
 */
using System.Collections.Generic;

namespace TalveFen.Wpf.Styles
{
	internal class AvailableThemeResources
	{
		public IThemeResources CommonResources { get; set; }

		public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

		public AvailableThemeResources()
		{
			CommonResources = new CommonTheme();
			// Dictionary.Add throws on a duplicate key.
			ThemesResources.Add(ThemeType.Light, new LightTheme());
			ThemesResources.Add(ThemeType.Dark, new DarkTheme());
		}
	}
}
