using BrinoLor.Revit.SmartBrowser;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Services;
using BrinoLor.SmartBrowser.DAL.LibraryReaders.LibraryControllers;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using BrinoLor.SmartBrowser.Models.Services.FilterByProviders;
using Xunit;

namespace Tests;

public class SortMarkCalculationTests
{
    internal static readonly ParameterData Width = new() { ParameterName = "Width" };
    internal static readonly ParameterData Material = new() { ParameterGUID = "0a1b2c3d-0000-0000-0000-000000000001", ParameterName = "Material" };

    internal static oFamily Family(string name, long categoryId, params (string Type, string Width, string Material)[] types)
    {
        var family = new oFamily { FamilyName = name, Path = $"/lib/{name}.rfa", CategoryID = categoryId, CategoryName = "Cat" + categoryId };
        family.Types = types.Select(t => new oType
        {
            Name = t.Type,
            Family = family,
            Parameters = { new ParameterData { ParameterName = "Width", Value = t.Width }, new ParameterData { ParameterGUID = Material.ParameterGUID, ParameterName = "Material", Value = t.Material } }
        }).ToList();
        return family;
    }

    private static readonly List<oFamily> Doors = new()
    {
        Family("Door", 1, ("D1000", "1000", "Oak"), ("D900", "900", "Oak")),
        Family("Glass door", 1, ("G900", "900", "Glass"), ("G900b", "900", "Glass"), ("G800", "800", "Steel")),
    };

    [Fact]
    public async Task CategoriesAndParametersAreCollectedOnceEach()
    {
        var lib = new Families { Family = Doors.Append(Family("Window", 2, ("W1", "600", "Pine"))).ToList() };

        var categories = await new LibraryCategoriesProvider().CollectCategories(lib);
        var parameters = await new LibraryParametersProvider().CollectLibraryParameters(lib.Family);

        Assert.Equal(new long[] { 1, 2 }, categories.Select(c => c.Id));
        Assert.Equal(new[] { "Width", "Material" }, parameters.Select(p => p.ParameterName));
    }

    [Fact]
    public void TypesAreOrderedByThePartsAndEqualKeysShareANumber()
    {
        var config = new SBSortMarkConfiguration
        {
            Parts =
            {
                new NumberingPart<ParameterData>(Width),
                new NumberingPart<ParameterData>(AdditionalCalculatedParameterDataUtils.ConstructSortMarkNumberParameterData(), true),
                new NumberingPart<ParameterData>(Material),
            }
        };

        var result = new LibraryFamiliesRenumberer(null, null, null).RenumberElements(config, Doors, null);

        Assert.Equal(new[] { "G800:8001Steel", "G900:9002Glass", "G900b:9002Glass", "D900:9003Oak", "D1000:10004Oak" },
            result.MarkedItems.Select(m => m.Element.Name + ":" + m.CalculatedMark));
    }

    [Fact]
    public void OnlyFiltersWithAValueAreApplied()
    {
        var filters = new AvailableTypeFiltersByParameterDataProvider(null).Provide(new List<ParameterData> { Width, Material });
        var config = new SBSortMarkConfiguration { Parts = { new NumberingPart<ParameterData>(Width) } };
        var renumberer = new LibraryFamiliesRenumberer(null, null, null);

        Assert.Equal(5, renumberer.RenumberElements(config, Doors, filters).MarkedItems.Count);
        filters[1].Value = "Glass";
        Assert.Equal(new[] { "G900", "G900b" }, renumberer.RenumberElements(config, Doors, filters).MarkedItems.Select(m => m.Element.Name));
    }

    [Fact]
    public void FamilyIsValidOnlyWithNoMessageAndEveryTypeMarked()
    {
        var marked = new FamilyNumberingResult { RenumberedTypes = { new TypeNumberingResult { Success = true }, new TypeNumberingResult() } };
        var missing = new FamilyNumberingResult { RenumberingMessage = "File not found" };
        var result = new NumberingResult();
        result.RenumberedFamilies.Add(missing);

        Assert.False(result.AnyValid());
        result.RenumberedFamilies.Add(marked);
        Assert.True(result.AnyValid());
        Assert.False(marked.IsValid() || missing.IsValid());
        marked.RenumberedTypes[1].Success = true;
        Assert.True(marked.IsValid());
    }

    [Fact]
    public async Task CategoryWithNoSavedConfigurationsHasNone()
    {
        SBGlobalConstants.AddInDataFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        Assert.Empty(await SBSortMarkConfiguration.GetAllConfigurations("OST_Doors"));
    }
}
