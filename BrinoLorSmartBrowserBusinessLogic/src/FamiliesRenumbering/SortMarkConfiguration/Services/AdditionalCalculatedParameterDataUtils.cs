using BrinoLor.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Services
{
    /// <summary>
    /// The special entries of the parameter pickers as ParameterData, with the identifiers and
    /// captions of AdditionalCalculatedParamInfoUtils.
    /// </summary>
    public static class AdditionalCalculatedParameterDataUtils
    {
        public static ParameterData ConstructByConfigurationParameterData()
        {
            var info = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            return new ParameterData { ParameterGUID = info.Uid, ParameterName = info.Name };
        }

        public static ParameterData ConstructSortMarkNumberParameterData()
        {
            var info = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
            return new ParameterData
            {
                ParameterGUID = info.Uid,
                ParameterName = info.Name,
                BuiltInStorageType = info.ParamStorageType,
                isReadOnly = info.IsReadOnly
            };
        }
    }
}
