// Stand-in for Ac.Mui, an outside localisation library that no registry here serves. It looks a
// code up in an assembly's string resources for the current language and falls back to the
// given default.
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui;

public static class Localization
{
    /// <summary>The current language's code; "en" is English.</summary>
    public static string Language { get; set; } = "en";

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string code, string defaultValue = "")
    {
        return GetString(Assembly.GetCallingAssembly(), code, defaultValue, null, false, false);
    }

    /// <summary>
    /// The string for the code in the assembly's resources, in the given language (null: the
    /// current one). The two flags are taken as the callers pass them; the stand-in has no use for
    /// them.
    /// </summary>
    public static string GetString(Assembly assembly, string code, string defaultValue, string language, bool option1, bool option2)
    {
        var culture = CultureInfo.GetCultureInfo(language ?? Language);
        foreach (var name in assembly.GetManifestResourceNames())
        {
            if (!name.EndsWith(".resources") || name.EndsWith(".g.resources"))
                continue;
            var value = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly).GetString(code, culture);
            if (value != null)
                return value;
        }
        return defaultValue;
    }

    /// <summary>Each control, the container and those inside it, whose name has a string takes it as its Text.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetControlsText(Control container)
    {
        SetControlsText(Assembly.GetCallingAssembly(), container);
    }

    private static void SetControlsText(Assembly assembly, Control control)
    {
        if (!string.IsNullOrEmpty(control.Name))
            control.Text = GetString(assembly, control.Name, control.Text, null, false, false);
        foreach (Control child in control.Controls)
            SetControlsText(assembly, child);
    }
}
