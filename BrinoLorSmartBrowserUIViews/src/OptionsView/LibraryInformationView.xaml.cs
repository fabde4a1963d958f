/*
 * Code-behind for a WPF user control that loads its XAML layout and sets no DataContext, so it
 * inherits the one set by its parent.
 */
using BrinoLor.Wpf.Extensions.Base;
using BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel;
using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView
{
	/// <summary>
	/// Interaction logic for LibraryInformationView.xaml
	/// </summary>
	public partial class LibraryInformationView : UserControl
	{
		public LibraryInformationView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The body is empty, so text changes run no code-behind logic.
		/// </summary>
		private void TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
		}
	}
}
