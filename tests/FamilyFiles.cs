using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Tests;

/// <summary>
/// Family documents placed in the Revit stand-in, and a folder for the files beside them.
/// </summary>
internal class FamilyFiles : IDisposable
{
    public static readonly Guid MarkGuid = new("6f2d2b7e-1c3a-4b59-9d1e-2a7c5e3f8b10");

    public readonly Application App = new();
    public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    /// <summary>
    /// A door family with a shared text "Mark", a built-in "Type Mark", a family "Width" and a
    /// type per (name, width); an empty .rfa file stands on disk for it.
    /// </summary>
    public Document Place(string familyName, params (string Name, double Width)[] types)
    {
        var doc = new Document { OwnerFamily = new Family { FamilyCategory = new Category { Id = new ElementId((long)BuiltInCategory.OST_Doors), Name = "Doors" } } };
        var manager = doc.FamilyManager;
        manager.Parameters.Add(new FamilyParameter(new Definition("Mark"), StorageType.String) { IsShared = true, GUID = MarkGuid });
        manager.Parameters.Add(new FamilyParameter(new Definition("Type Mark", BuiltInParameter.ALL_MODEL_TYPE_MARK), StorageType.String));
        manager.Parameters.Add(new FamilyParameter(new Definition("Width"), StorageType.Double));
        foreach (var type in types)
        {
            manager.NewType(type.Name);
            manager.Set(manager.Parameters[2], type.Width);
        }
        var path = Path.Combine(Folder, familyName + ".rfa");
        File.WriteAllText(path, "");
        App.PlaceDocument(path, doc);
        return doc;
    }

    public void Dispose() => Directory.Delete(Folder, true);
}
