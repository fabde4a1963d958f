using System.ComponentModel;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using BrinoLor.SmartBrowser.UI.ViewModels.Browser.HelperViewModels;
using Xunit;

namespace Tests;

public class OptionsViewModelsTests
{
    [Fact]
    public void TypeSelectionRowShowsItsFamilyAndNotifiesOnlyRealChanges()
    {
        var family = new oFamily { FamilyName = "Door", Path = "/lib/Door.rfa" };
        var row = new oTypeSelectionViewModel(new oType { Name = "900", Family = family });
        var changed = new List<string>();
        ((INotifyPropertyChanged)row).PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        row.IsSelected = true;
        row.IsSelected = true;

        Assert.Equal(new[] { "IsSelected" }, changed);
        Assert.Equal(("900", "Door", "/lib/Door.rfa"), (row.Name, row.FamilyName, row.FamilyPath));
        Assert.Null(new oTypeSelectionViewModel(null).FamilyName);
    }
}
