using System.Reflection;
using Autodesk.Revit.UI;
using BrinoLor.Common.DTO;
using BrinoLor.Common.Excecutors.Interfaces;
using BrinoLor.Common.Model;
using BrinoLor.CommonControls.UI.DialogService;
using BrinoLor.CommonControls.UI.Progress;
using BrinoLor.Repository.Repositories.Interfaces;
using BrinoLor.Revit.SmartBrowser;
using BrinoLor.Revit.SmartBrowser.ParameterUtils;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Services;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.ViewModels;
using BrinoLor.SmartBrowser.DAL.LibraryReaders.LibraryControllers;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using Prism.Events;
using Xunit;

namespace Tests;

public class SortMarkJobTests : IProgressReportService, IRepository<Families>, IDisposable
{
    private readonly FamilyFiles _files = new();
    private int _saves;

    [Fact]
    public void MarksAreWrittenIntoTheFamilyFilesAndTheLibraryIsReadAgain()
    {
        _files.Place("Door", ("D1000", 1000), ("D900", 900));
        _files.Place("Window", ("Window", 0));
        File.WriteAllLines(Path.Combine(_files.Folder, "Window.txt"), new[] { ",Width##NUMBER##GENERAL", "W600,600", "W500,500" });
        var uiApp = new UIApplication(_files.App);
        bool exFl = false;
        var lib = new Families();
        foreach (var name in new[] { "Door", "Window" })
            lib.Family.Add(new FamilyUtility(uiApp).AnalizeFamily(Path.Combine(_files.Folder, name + ".rfa"), ref exFl, false, null, true, null, null, false, false, true));
        lib.Family.Add(new oFamily { FamilyName = "Gone", Path = Path.Combine(_files.Folder, "Gone.rfa"), Types = { new oType { Name = "G1" } } });
        lib.Family[2].Types[0].Family = lib.Family[2];
        var width = lib.Family[0].Types[0].Parameters[2];
        var mark = lib.Family[0].Types[0].Parameters[0];
        var config = new SBSortMarkConfiguration { MarkParameter = mark, Parts = { new NumberingPart<ParameterData>(width), new NumberingPart<ParameterData>(AdditionalCalculatedParameterDataUtils.ConstructSortMarkNumberParameterData(), true) } };
        var marks = new LibraryFamiliesRenumberer(null, null, null).RenumberElements(config, lib.Family, null);
        var numberer = new SortMarkFamiliesNumberer(new DocumentContainer(uiApp), new EventAggregator(), null, null, this);

        var result = (NumberingResult)Invoke(numberer, "WriteCalculatedMarks", mark, marks);
        Invoke(numberer, "UpdateFamiliesInLibrary", this, lib, result.RenumberedFamilies.FindAll(f => f.RenumberedTypes.Any(t => t.Success)));

        Assert.Equal(new[] { false, true, true }, result.RenumberedFamilies.Select(f => f.IsValid()));
        Assert.Equal($"File not found: {lib.Family[2].Path}", result.RenumberedFamilies[0].RenumberingMessage);
        Assert.Equal(new[] { "D1000:1000:10005", "D900:900:9004", "W600:600:6003", "W500:500:5002" },
            lib.Family.Take(2).SelectMany(f => f.Types).Select(t => $"{t.Name}:{t.Parameters[2].Value}:{t.Parameters[0].Value}"));
        Assert.Equal(1, _saves);
    }

    [Fact]
    public async Task ConfigurationIsSavedReadBackAndDeletedThroughTheWindowsViewModel()
    {
        SBGlobalConstants.AddInDataFolder = _files.Folder;
        var parts = new List<DisplayModel<NumberingPart<ParameterData>>> { new("w", "Width", new NumberingPart<ParameterData>(SortMarkCalculationTests.Width)) };
        var mark = new ParameterData { ParameterName = "Mark" };
        SortMarkMainViewModel Open(ParameterData markParameter)
        {
            var events = new EventAggregator();
            return new SortMarkMainViewModel(null, SBSortMarkConfiguration.ConstructRepositoryManager("OST_Doors", events, markParameter), events,
                                             new CategoryNameAndId("Doors", -2000023), markParameter, null, parts, null, null) { SelectedSortingParameter = parts[0] };
        }

        var first = Open(mark);
        first.ConfigurationName = "By width";
        first.AddPart();
        first.SaveConfiguration();
        var saved = Assert.Single(await SBSortMarkConfiguration.GetAllConfigurations("OST_Doors"));
        Assert.Equal(("By width", "Mark", "Width"), (saved.Name, saved.MarkParameter.ParameterName, saved.Parts.Single().Value.ParameterName));

        var byConfiguration = Open(AdditionalCalculatedParameterDataUtils.ConstructByConfigurationParameterData());
        bool closedTrue = false;
        byConfiguration.Close += result => closedTrue = result;
        byConfiguration.RepositoryManager.SelectedItem = byConfiguration.RepositoryManager.Items.Single();
        byConfiguration.Ok();
        Assert.True(closedTrue);
        Assert.Equal(("Mark", "Width"), (byConfiguration.CurrentConfig.MarkParameter.ParameterName, byConfiguration.CurrentConfig.Parts.Single().Value.ParameterName));

        byConfiguration.DeleteConfiguration();
        Assert.Empty(await SBSortMarkConfiguration.GetAllConfigurations("OST_Doors"));
    }

    private static object Invoke(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

    void IProgressReportService.Show(string title) { }
    void IProgressReportService.ProgressInit(int max) { }
    void IProgressReportService.ProgressNext() { }
    void IProgressReportService.SetComment(string comment) { }
    void IProgressReportService.ShowCancelButton() { }
    bool IProgressReportService.WasTerminatedByUser() => false;
    void IProgressReportService.Hide() { }
    Families IRepository<Families>.Load() => null;
    void IRepository<Families>.Save(Families item) => _saves++;
    public void Dispose() => _files.Dispose();
}
