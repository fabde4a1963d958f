using System.Globalization;
using Autodesk.Revit.DB;

namespace BrinoLor.ElementExtentions
{
    public static class ParameterExtensions
    {
        public static Parameter GetParameter(this Element element, BuiltInParameter builtInParameter)
        {
            return element.Parameters.FirstOrDefault(p => p.Definition.BuiltInParameter == builtInParameter);
        }

        public static Parameter GetParameter(this Element element, string name)
        {
            return element.Parameters.FirstOrDefault(p => p.Definition.Name == name);
        }

        /// <summary>
        /// The type's value of the family parameter as text; null when it has none.
        /// </summary>
        public static string ValueAsText(this FamilyType type, FamilyParameter parameter)
        {
            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    return type.AsDouble(parameter)?.ToString(CultureInfo.InvariantCulture);
                case StorageType.Integer:
                    return type.AsInteger(parameter)?.ToString(CultureInfo.InvariantCulture);
                default:
                    return type.AsString(parameter);
            }
        }

        /// <summary>
        /// Sets the current type's value of the family parameter from text, as its storage type
        /// needs.
        /// </summary>
        public static void SetValueFromText(this FamilyManager familyManager, FamilyParameter parameter, string value)
        {
            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    familyManager.Set(parameter, double.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case StorageType.Integer:
                    familyManager.Set(parameter, int.Parse(value, CultureInfo.InvariantCulture));
                    break;
                default:
                    familyManager.Set(parameter, value);
                    break;
            }
        }
    }
}
