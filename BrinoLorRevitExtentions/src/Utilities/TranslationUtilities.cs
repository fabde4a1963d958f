using System.Reflection;

namespace BrinoLor.Revit.Extentions.Utilities;

public static class TranslationUtilities
{
    /// <summary>
    /// This product's string for the code in the current language, or the default when it has none.
    /// </summary>
    public static string GetText(string code, string defaultValue)
    {
        return Ac.Mui.Localization.GetString(typeof(TranslationUtilities).Assembly, code, defaultValue, null, false, false);
    }
}
