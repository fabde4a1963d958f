/*
 * Defines three fixed GUID strings that tag pseudo-parameter entries: a by-configuration choice, a
 * create-new-shared-parameter choice and a calculated sort mark number. It builds ParamInfo or
 * ParameterInfo objects that carry those GUIDs as Uid, with translated captions. Callers can then
 * tell these entries apart from real parameters through the string extension checks below.
 */
using BrinoLor.BimCore.Enums;
using BrinoLor.BimCore.Models.Parameters;
using BrinoLor.ElementExtentions;
using BrinoLor.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;

namespace BrinoLor.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;

public static class AdditionalCalculatedParamInfoUtils
{
    /// <summary>
    /// The fields are static but not readonly; the Is checks read the current values at call time.
    /// </summary>
    public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
    public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
    public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";
    
    public static ParamInfo ConstructByConfigurationParamInfo()
    {
        return new ParamInfo(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));
    }
    
    public static ParamInfo ConstructCreateSharedParamParamInfo()
    {
        return new ParamInfo(CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"))
        {
        };
    }
    
    public static ParameterInfo ConstructCreateSharedParamParameterInfo()
    {
        // Flagged Virtual with StorageType.None, unlike the ParamInfo counterpart, which shares
        // the same Uid and caption.
        return new ParameterInfo(TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"), StorageType.None)
        {
            Virtual = true,
            Uid = CreateSharedParamGuid,
        };
    }
    
    public static ParamInfo ConstructSortMarkNumberParameterData()
    {
        // Exposed as a read-only integer instance parameter.
        return new ParamInfo()
        {
            Uid = CalculatedSortMarkParamGuid,
            Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
            Source = ParameterSource.Instance, 
            ParamStorageType = StorageType.Integer,
            IsReadOnly = true
        };
    }
    
    public static bool IsByConfigParam(this string uid)
    {
        // String == is ordinal and case-sensitive, so a lowercase GUID never matches, and a null
        // uid returns false.
        return uid == ByConfigParamGuid;
    }

    public static bool IsCreateSharedParamGuid(this string uid)
    {
        return uid == CreateSharedParamGuid;
    }
    
    public static bool IsCalculatedSortMarkParamGuid(this string uid)
    {
        return uid == CalculatedSortMarkParamGuid;
    }
}
