using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BrinoLor.Common.DTO;
using BrinoLor.ElementUtils.TypeCatalogUtilities;
using BrinoLor.Revit.SmartBrowser.ParameterUtils;
using BrinoLor.SmartBrowser.DAL.FamilyManagers;
using BrinoLor.SmartBrowser.DAL.Services;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using Xunit;

namespace Tests;

public class FamilyFileTests : IDisposable
{
    private readonly FamilyFiles _files = new();

    public void Dispose() => _files.Dispose();

    [Fact]
    public void FamilyParameterIsFoundBySharedGuidBuiltInParameterOrName()
    {
        var manager = _files.Place("Door", ("D900", 900)).FamilyManager;

        Assert.Equal("Mark", manager.GetParameter(new ParameterData { ParameterGUID = FamilyFiles.MarkGuid.ToString(), ParameterName = "Width" }).Definition.Name);
        Assert.Equal("Type Mark", manager.GetParameter(new ParameterData { BuiltInParam = BuiltInParameter.ALL_MODEL_TYPE_MARK, ParameterName = "Width" }).Definition.Name);
        Assert.Equal("Width", manager.GetParameter(new ParameterData { ParameterName = "Width" }).Definition.Name);
        Assert.Null(manager.GetParameter(new ParameterData { ParameterGUID = Guid.NewGuid().ToString(), ParameterName = "Mark" }));
        Assert.Null(manager.GetParameter(new ParameterData { ParameterName = "Height" }));
    }

    [Fact]
    public void AnalizeFamilyReadsCategoryTypesAndValuesOrFlagsAFailure()
    {
        _files.Place("Door", ("D900", 900), ("D1000", 1000));
        var utility = new FamilyUtility(new UIApplication(_files.App));
        bool exFl = false;

        var family = utility.AnalizeFamily(Path.Combine(_files.Folder, "Door.rfa"), ref exFl, false, null, true, "door.png", null, false, false, true);

        Assert.False(exFl);
        Assert.Equal(("Door", (long)BuiltInCategory.OST_Doors, "Doors", "door.png"), (family.FamilyName, family.CategoryID, family.CategoryName, family.PNGPath));
        Assert.Equal(new[] { "D900:900", "D1000:1000" }, family.Types.Select(t => t.Name + ":" + t.Parameters.Single(p => p.ParameterName == "Width").Value));
        var mark = family.Types[0].Parameters[0];
        Assert.True(mark.ParameterGUID == FamilyFiles.MarkGuid.ToString() && !mark.IsFamilyParameter && mark.BuiltInStorageType == StorageType.String);
        Assert.True(family.Types[0].Parameters[2].IsFamilyParameter);

        Assert.Null(utility.AnalizeFamily(Path.Combine(_files.Folder, "Missing.rfa"), ref exFl, false, null, true, null, null, false, false, true));
        Assert.True(exFl);
    }

    [Fact]
    public void OpenLoadsTheTypeCatalogBesideTheFamily()
    {
        var door = _files.Place("Door", ("Door", 0));
        _files.Place("Window", ("W600", 600));
        File.WriteAllLines(Path.Combine(_files.Folder, "Door.txt"), new[] { ",Width##LENGTH##MILLIMETERS,Mark##OTHER##", "D900,900,\"A,1\"", "D1000,1000," });
        var provider = new FamilyRfaDocumentProvider(new DocumentContainer(new UIApplication(_files.App)));

        var withCatalog = provider.Open(Path.Combine(_files.Folder, "Door.rfa"));
        var withoutCatalog = provider.Open(Path.Combine(_files.Folder, "Window.rfa"));
        var missing = provider.Open(Path.Combine(_files.Folder, "Missing.rfa"));

        Assert.Same(door, withCatalog.Doc);
        Assert.Equal(2, withCatalog.TypeCatalogInfo.Rows.Count);
        var d900 = door.FamilyManager.Types.Single(t => t.Name == "D900");
        Assert.Equal((900.0, "A,1"), (d900.AsDouble(door.FamilyManager.Parameters[2]), d900.AsString(door.FamilyManager.Parameters[0])));
        Assert.Equal(new[] { "D900", "D1000" }, door.FamilyManager.Types.Select(t => t.Name));
        Assert.Null(withoutCatalog.TypeCatalogInfo);
        Assert.Null(withoutCatalog.ErrorMessage);
        Assert.NotEmpty(missing.ErrorMessage);
    }

    [Fact]
    public void GeneratedCatalogIsExportedAndReadBack()
    {
        var door = _files.Place("Door", ("D900", 900.5), ("D1000", 1000));
        door.FamilyManager.Set(door.FamilyManager.Parameters[0], "said \"A\", 1");

        var catalog = TypeCatalogInfo.GenerateTypeCatalog(door, null);
        Assert.True(catalog.Export());
        var read = new TypeCatalogInfo(Path.Combine(_files.Folder, "Door.txt"));

        Assert.Equal(new[] { "Mark##OTHER##", "Type Mark##OTHER##", "Width##NUMBER##GENERAL" }, read.Headers);
        Assert.Equal(new[] { new[] { "D900", "", "", "900.5" }, new[] { "D1000", "said \"A\", 1", "", "1000" } }, read.Rows);
    }
}
