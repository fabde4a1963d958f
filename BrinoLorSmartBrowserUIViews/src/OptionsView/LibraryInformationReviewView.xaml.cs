/*
 * Code-behind for a WPF user control that only loads its XAML layout and adds no logic of its own.
 */
using BrinoLor.Wpf.Extensions.Base;
using BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel;
using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView
{
	/// <summary>
	/// Interaction logic for LibraryInformationReviewView.xaml
	/// </summary>
	public partial class LibraryInformationReviewView : UserControl
	{
		public LibraryInformationReviewView()
		{
			// Sets no DataContext, so any bindings use the one inherited from the parent control.
			InitializeComponent();
		}
	}
}
