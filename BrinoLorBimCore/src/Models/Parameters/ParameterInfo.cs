using Autodesk.Revit.DB;

namespace BrinoLor.BimCore.Models.Parameters;

/// <summary>
/// A parameter by name and storage type; a virtual one stands for an entry that no element holds.
/// </summary>
public class ParameterInfo
{
    public string Name { get; set; }
    public StorageType StorageType { get; set; }
    public bool Virtual { get; set; }
    public string Uid { get; set; }

    public ParameterInfo(string name, StorageType storageType)
    {
        Name = name;
        StorageType = storageType;
    }
}
