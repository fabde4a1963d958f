/*
 * Code-behind for a WPF user control that only loads its XAML layout and adds no logic of its own.
 */
using BrinoLor.SmartBrowser.UI.ViewModels.OptionsViewModel;
using BrinoLor.Wpf.Extensions.Base;
using System.Windows.Controls;

namespace BrinoLor.SmartBrowser.UI.Views.OptionsView
{
	/// <summary>
	/// Interaction logic for AddRemoveFoldersView.xaml
	/// </summary>
	public partial class AddRemoveFoldersView : UserControl
	{
		public AddRemoveFoldersView()
		{
			// The control sets no DataContext, so any bindings use the one it inherits from its
			// parent.
			InitializeComponent();
		}
	}
}
