using BrinoLor.Common.Model;
using BrinoLor.CommonControls.UI.GetValueViews;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using BrinoLor.SmartBrowser.Mui;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Services
{
    /// <summary>
    /// Asks the user for one of the available items; null when cancelled.
    /// </summary>
    public interface ISimpleListSelectionProvider<T>
    {
        List<DisplayModel<T>> AvailableItems { get; }
        T Provide();
    }

    /// <summary>
    /// Asks the user for the parameter that takes the marks.
    /// </summary>
    public class SortMarkWriteToParameterProvider : ISimpleListSelectionProvider<ParameterData>
    {
        public SortMarkWriteToParameterProvider(List<DisplayModel<ParameterData>> items)
        {
            AvailableItems = items;
        }

        public List<DisplayModel<ParameterData>> AvailableItems { get; }

        public ParameterData Provide()
        {
            return new SelectItemWithListViewShower<ParameterData>(new SelectItemViewModel<ParameterData>(AvailableItems),
                                                                   SmartBrowserMui.GetString("globalCaptionSelectParameter", "Select Parameter")).Show();
        }
    }
}
