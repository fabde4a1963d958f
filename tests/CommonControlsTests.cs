using System.ComponentModel;
using BrinoLor.CommonControls.LoadFamilies;
using BrinoLor.SmartBrowser.Wpf.Styles;
using Xunit;

namespace Tests;

public class CommonControlsTests
{
    [Fact]
    public void LoadChoicesExcludeEachOther()
    {
        var model = new SelectItemModel<string>("Door", true, true);
        Assert.False(model.IsSelectedLoad);
        Assert.True(model.IsSelectedWebLoad);

        model.IsSelectedLoad = true;
        Assert.False(model.IsSelectedWebLoad);

        model.IsSelectedLoad = false;
        Assert.False(model.IsSelectedLoad || model.IsSelectedWebLoad);
    }

    [Fact]
    public void ReplacedItemsReachWpfsListener()
    {
        var list = new MultiSelectItemsWithColumnCaptions<string> { SelectColumnCaption = "Load", SelectWebColumnCaption = "Web", DisplayColumnCaption = "Family" };
        var changed = new List<string>();
        ((INotifyPropertyChanged)list).PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        list.Items = new List<SelectItemModel<string>> { new("Door", true, false) };

        Assert.Equal(new[] { "Items" }, changed);
        Assert.Equal("Door", Assert.Single(list.Items).Item);
    }

    [Fact]
    public void StylesHackLoadsTheWpfLibraries()
    {
        SmartBrowserWpfStylesHack.Load();

        Assert.Contains(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "BrinoLor.HelpWindow");
    }
}
