/*
 * WPF code-behind for a user control whose constructor only loads its XAML-defined layout.
 */
namespace BrinoLor.SmartBrowser.UI.Views.OptionsView.CloudLibraryRepository {

    /// <summary>
    /// CloudLibraryRepositoryView
    /// </summary>
    public partial class CloudLibraryRepositoryView : System.Windows.Controls.UserControl {

        public CloudLibraryRepositoryView() {
            // Builds the XAML content; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
