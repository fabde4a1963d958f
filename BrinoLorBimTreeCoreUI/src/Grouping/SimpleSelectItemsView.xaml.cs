using BrinoLor.Wpf.Preload;
using System.Windows.Controls;
// ReSharper disable RedundantNameQualifier

namespace BrinoLor.BimTreeCore.UI.Grouping
{
	/// <summary>
	/// Interaction logic for SimpleSelectItemsView.xaml
	/// </summary>
	public partial class SimpleSelectItemsView : UserControl
	{
		public SimpleSelectItemsView()
		{
			// Runs before InitializeComponent, so before this control's XAML is loaded.
			Preloader.Load();
			InitializeComponent();
		}
	}
}
