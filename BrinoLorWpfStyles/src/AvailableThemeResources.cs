/*
 * Holds common theme resources plus a lookup by ThemeType, which the constructor fills with one
 * light and one dark entry.
 */
using System.Collections.Generic;

namespace BrinoLor.Wpf.Styles;

internal class AvailableThemeResources
{
    public IThemeResources CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new();

    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();
        // Add throws on a duplicate key, so each ThemeType maps to exactly one entry.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
