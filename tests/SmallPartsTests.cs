using Autodesk.Revit.DB;
using BrinoLor.BimCore.Services.ElementProviders;
using BrinoLor.ElementExtentions.StorageClasses;
using BrinoLor.Geometry;
using BrinoLor.SmartBrowser.DAL.LibraryReaders.LibraryControllers;
using Xunit;

namespace Tests;

public class SmallPartsTests
{
    [Fact]
    public void CategoriesAreEqualByIdAlone()
    {
        var categories = new[] { new CategoryNameAndId("Doors", 5), new CategoryNameAndId("Portes", 5), new CategoryNameAndId("Walls", 7) };

        Assert.Equal(2, categories.Distinct().Count());
        Assert.False(categories[0].Equals(null));
    }

    [Fact]
    public void ProviderReturnsTheDocumentsElementsOfOneClass()
    {
        var doc = new Document();
        doc.Add(new FamilySymbol { Name = "Door 900" });
        doc.Add(new Family { Name = "Door" });
        doc.Add(new FamilySymbol { Name = "Door 1000" });

        var elements = new ElementsProviderOfType(typeof(FamilySymbol)).Provide(doc);

        Assert.Equal(new[] { "Door 900", "Door 1000" }, elements.Select(e => e.Name));
    }

    [Fact]
    public void InsertedPairIsDeletedByUniqueIdOfAnotherInstance()
    {
        var wall = new Family { Name = "Wall" };
        var window = new FamilySymbol { Name = "Window" };
        var data = new InsertedElementData();
        data.AddItem(wall, window);
        data.AddItem(wall, new FamilySymbol { Name = "Door" });

        data.Delete(new FamilySymbol { UniqueId = window.UniqueId });

        Assert.Equal("Door", Assert.Single(data.Items).InsertedElement.Name);
    }

    [Fact]
    public void LineComparerDropsRepeatedLinesButKeepsReversed()
    {
        XYZ a = new XYZ(0, 0, 0), b = new XYZ(1, 2, 0);
        var lines = new[] { Line.CreateBound(a, b), Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 0)), Line.CreateBound(b, a) };

        Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
    }
}
