using Autodesk.Revit.DB;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;

namespace BrinoLor.SmartBrowser.DAL.FamilyManagers
{
    public static class FamilyManagerExtensions
    {
        /// <summary>
        /// The family parameter that the ParameterData names: by its shared GUID when it has one,
        /// else by its built-in parameter, else by name; null when the family has none.
        /// </summary>
        public static FamilyParameter GetParameter(this FamilyManager familyManager, ParameterData parameterData)
        {
            var parameters = familyManager.Parameters.Cast<FamilyParameter>();
            if (Guid.TryParse(parameterData.ParameterGUID, out var guid))
                return parameters.FirstOrDefault(p => p.IsShared && p.GUID == guid);
            if (parameterData.BuiltInParam != BuiltInParameter.INVALID)
                return parameters.FirstOrDefault(p => p.Definition.BuiltInParameter == parameterData.BuiltInParam);
            return parameters.FirstOrDefault(p => p.Definition.Name == parameterData.ParameterName);
        }
    }
}
