using BrinoLor.Wpf.Extensions.Base;

namespace BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel
{
    /// <summary>
    /// The view model of the full options window.
    /// </summary>
    public class FullOptionsMainViewModel : ViewModelBase
    {
    }

    /// <summary>
    /// The view model of the company library's options window.
    /// </summary>
    public class CompanyLibraryRepositoryViewModel : ViewModelBase
    {
    }
}
