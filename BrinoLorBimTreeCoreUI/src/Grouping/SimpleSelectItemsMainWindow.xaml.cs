/*
 * Code-behind for a window driven by a ViewModelBase DataContext: the view model hears once that
 * the window loaded, may veto closing through CanClose, and CloseView closes the window with a
 * dialog result.
 */
using System.ComponentModel;
using BrinoLor.Wpf.Extensions.Base;
using BrinoLor.Wpf.Preload;
// ReSharper disable RedundantNameQualifier

namespace BrinoLor.BimTreeCore.UI.Grouping
{
	/// <summary>
	/// Interaction logic for SimpleSelectItemsMainWindow.xaml
	/// </summary>
	public partial class SimpleSelectItemsMainWindow
	{
		public SimpleSelectItemsMainWindow()
		{
			Preloader.Load();
			Closing += ViewClosing;
			Loaded += MainView_Loaded;
			InitializeComponent();
		}

		private void MainView_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			((ViewModelBase)DataContext).ViewLoaded();
			// Unsubscribing keeps ViewLoaded to a single call, since WPF can raise Loaded again.
			Loaded -= MainView_Loaded;
		}
		void ViewClosing(object sender, CancelEventArgs e)
		{
			var vm = (ViewModelBase)(DataContext);
			if (!vm.CanClose())
			{
				e.Cancel = true;
			}
			else
			{
				vm.Close -= CloseView;
				vm.CloseView();
			}
		}

		public void CloseView(bool b)
		{
			DialogResult = b;
			((ViewModelBase)DataContext).Close -= CloseView;
			this.Close();
		}
		
	}
}
