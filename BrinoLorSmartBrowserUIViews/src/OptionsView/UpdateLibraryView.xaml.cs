#region Namespaces

using System.Windows.Controls;

#endregion

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView;

/// <summary>
///     Interaction logic for UpdateLibraryView.xaml
/// </summary>
public partial class UpdateLibraryView
{
    /// <summary>
    /// Builds the control tree declared in UpdateLibraryView.xaml.
    /// </summary>
    public UpdateLibraryView()
    {
        InitializeComponent();
    }
}
