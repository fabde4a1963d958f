/*
 * Swaps three exact group labels for strings fetched by key when the language setting is not "en";
 * every other label is returned unchanged.
 */
namespace BrinoLor.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsTranslation
    {
        public static string TranslateGroupField(string value)
        {
            // When the language is "en", the input is returned before any lookup runs.
            if (Ac.Mui.Localization.Language == "en")
            {
                return value;
            }
            if (value == "Identity Data")
            {
                return Ac.Mui.Localization.GetString("labelIdentityData", "Identity Data.");
            }
            if (value == "Other")
            {
                return Ac.Mui.Localization.GetString("labelOther", "Other.");
            }
            if (value == "Graphics")
            {
                return Ac.Mui.Localization.GetString("labelGraphics", "Graphics.");
            }
            // An unmatched label, such as "Constraints", comes back unchanged.
            return value;
        }
    }
}
