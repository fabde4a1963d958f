// Stand-in for Autodesk Revit's API (RevitAPI.dll): the built-in parameters and categories that
// this add-in and its tests name.
namespace Autodesk.Revit.DB;

public enum BuiltInParameter
{
    INVALID = -1,
    ALL_MODEL_MARK = -1001203,
    ALL_MODEL_TYPE_MARK = -1001204
}

public enum BuiltInCategory
{
    INVALID = -1,
    OST_Doors = -2000023,
    OST_Windows = -2000014
}

public enum StorageType
{
    None,
    Integer,
    Double,
    String,
    ElementId
}
