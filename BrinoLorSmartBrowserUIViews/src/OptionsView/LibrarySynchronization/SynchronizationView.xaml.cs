/*
 * Code-behind for a UserControl whose constructor only loads its XAML markup.
 */
namespace BrinoLor.SmartBrowser.UI.Views.OptionsView.LibrarySynchronization;

using System.Windows.Controls;

public partial class SynchronizationView : UserControl
{
    public SynchronizationView()
    {
        InitializeComponent();
    }
}
