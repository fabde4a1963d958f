using System.Windows.Forms;
using Ac.Mui;
using Autodesk.Revit.DB;
using BrinoLor.Revit.Extentions.Calculate.Heating;
using BrinoLor.Revit.Extentions.Common.Controls;
using BrinoLor.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using BrinoLor.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using BrinoLor.Revit.Extentions.Forms;
using BrinoLor.SmartBrowser.Mui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

public class RevitExtentionsTests
{
    [Fact]
    public void RadiatorTypeIsDescribedByIdPowerAndLength()
    {
        var info = new RadiatorSymbolInfo(new FamilySymbol { Id = new ElementId(42) }, 1200, 600);

        Assert.Equal("symbolId=42;Power=1200;Length=600", info.ToString());
    }

    [Fact]
    public void FieldsSortBackToTheirDefaultOrder()
    {
        var fields = new List<ListViewFieldsOrderListClass>
        {
            new(new ListViewItem("Mark"), 0, 2, true),
            new(new ListViewItem("Name"), 1, 0, false),
            new(new ListViewItem("Type"), 2, 1, true),
        };

        fields.Sort(new ListViewItemSorterForDefaultIndexes());

        Assert.Equal(new[] { "Name", "Type", "Mark" }, fields.Select(f => f.clone.Text));
    }

    [Fact]
    public void GroupHeadingIsTranslatedOnlyOutsideEnglish()
    {
        Assert.Equal("Other", ListViewFieldsTranslation.TranslateGroupField("Other"));
        Localization.Language = "de";
        try
        {
            Assert.Equal("Other.", ListViewFieldsTranslation.TranslateGroupField("Other"));
            Assert.Equal("Dimensions", ListViewFieldsTranslation.TranslateGroupField("Dimensions"));
        }
        finally
        {
            Localization.Language = "en";
        }
    }

    [Fact]
    public void RenumberingRowIsDescribed()
    {
        var item = new SortMarkViewItem { CurrentMark = "A1", NewMark = "B2", SortMarkId = "3" };

        Assert.Equal("CurrentMark : A1, New Mark : B2, Sort Mark Id : 3, Last Sort Mark Id : , Calculated Index : , Last Calculated Index : ", item.ToString());
    }

    [Fact]
    public void SpecialPickerEntriesAreBuiltAndRecognised()
    {
        var createShared = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParameterInfo();
        var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
        var byConfig = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();

        Assert.True(createShared.Virtual && createShared.Uid.IsCreateSharedParamGuid());
        Assert.True(AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo().Uid.IsCreateSharedParamGuid());
        Assert.True(sortMark.Uid.IsCalculatedSortMarkParamGuid() && sortMark.IsReadOnly && sortMark.ParamStorageType == StorageType.Integer);
        Assert.Equal("Sort Mark Number", sortMark.Name);
        Assert.True(byConfig.Uid.IsByConfigParam());
        Assert.False(byConfig.Uid.ToLowerInvariant().IsByConfigParam());
        Assert.False(((string)null).IsCalculatedSortMarkParamGuid());
    }

    private static FailureMessageAccessor Failure(FailureDefinitionId id, int attempts)
    {
        var failure = new FailureMessageAccessor(id);
        failure.AttemptedResolutionTypes.AddRange(Enumerable.Repeat(FailureResolutionType.Default, attempts));
        return failure;
    }

    [Fact]
    public void WarningSwallowerContinuesRollsBackOnCannotMakeTypeAndGivesUpAfterThreeTries()
    {
        var other = new FailureDefinitionId(Guid.NewGuid());
        var swallower = new CantReplaceWarningSwallower();
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            Assert.Equal(FailureProcessingResult.Continue, swallower.PreprocessFailures(new FailuresAccessor("t", new[] { Failure(other, 2) })));
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(new FailuresAccessor("t", new[] { Failure(other, 0), Failure(BuiltInFailures.FamilyFailures.CannotMakeTypeCB, 0) })));
            Assert.Equal("", output.ToString());
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, swallower.PreprocessFailures(new FailuresAccessor("t", new[] { Failure(other, 3) })));
            Assert.Contains("rolled back", output.ToString());
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void ProductStringsAreLookedUpAndSetAsControlsTexts()
    {
        Assert.Equal("File not found: {0}", SmartBrowserMui.GetString("messageNotFoundFile"));
        Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchCode", "fallback"));

        var panel = new Panel { Name = "panel" };
        var inner = new GroupBox { Name = "group" };
        var label = new Label { Name = "messageReadingData", Text = "x" };
        inner.Controls.Add(label);
        panel.Controls.Add(inner);
        SmartBrowserMui.SetControlsText(panel);

        Assert.Equal("Reading data...", label.Text);
        Assert.Equal("", panel.Text);
    }
}
